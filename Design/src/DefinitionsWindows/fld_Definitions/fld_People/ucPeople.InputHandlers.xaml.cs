/*
 * Event handlers for the people definition control, mostly for keyboard and list input. The add
 * buttons append an entry to a phone, fax or address list. Each list's group is built in a stack
 * panel the first time it is needed, and a one-time flag field records that it was built. Lookup
 * combo boxes call NewCustomerGroup, NewAccountType and similar methods when the user presses Down
 * on the last item. Other handlers move keyboard focus, check and pad the customer code against
 * the parent code shown in lblCustomerCode1, and check the chosen accounting parent through
 * ControlLastLevel, which sets IsPossibleCoding. Most handlers pass exceptions to
 * ClassExceptions.exeption rather than letting them escape.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;


using SharedDLL;
using System.Data.Linq;
using System.IO;

using SharedDLL.GartevelMessageBox;


namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for ucPeople.xaml
    /// </summary>
    public partial class ucPeople : System.Windows.Controls.UserControl
    {
        #region  تعاریف سه حساب اصلی دریافتنی و پرداختنی و تحصیل مالی دولتی
        /// <summary>
        /// Adds the typed mobile number to the mobile group in stpTellInformationTo, creating that
        /// group on first use. The home, office, factory and fax handlers below repeat this pattern
        /// with their own text box, list, tag and flag.
        /// </summary>
        private void btnAddMobile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Empty or whitespace-only input adds nothing, so no blank row is created.
                if (this.txtMobileInformation.Text.Trim() == "") return;
                ucAddTel ucTelShow;


                // Every child of stpTellInformationTo is cast to a Grid whose child 0 is a Label
                // and child 1 is a ListBox. Any other shape gives a null reference, which the
                // catch below reports.
                foreach (var item in this.stpTellInformationTo.Children)
                {
                    // The group is found by its label text. The match works only because the label
                    // was filled by the same ChangLanguage call with the same key and fallback, so
                    // it holds the same localized string.
                    if (((item as Grid).Children[0] as Label).Content.ToString() == SharedDLL.Lang.ChangLanguage("Fixed.MobilePhones", "تلفن های همراه:"))
                    {
                        // The new row is constructed with the list that will contain it.
                        var View = new ucAddTel(((item as Grid).Children[1] as System.Windows.Controls.ListBox));
                        View.txtTell.Text = txtMobileInformation.Text;
                        // Tag "1" marks the row with the value this handler pairs with mobile
                        // numbers. The other handlers use "4", "2", "3" and "5".
                        View.txtTell.Tag = "1";
                        ((item as Grid).Children[1] as ListBox).Items.Add(View);
                        this.txtMobileInformation.Text = "";
                        // Returning here skips the creation block, so a number is added only once,
                        // to the existing group.
                        return;
                    }
                }

                // flag stays true only until this method has built the mobile group once. After
                // that, the search above finds the group, because its Grid holds lstMobile.
                if (flag)
                {
                    var grdAddMobile = new System.Windows.Controls.Grid();
                    var clmnAddMobile = new System.Windows.Controls.ColumnDefinition();
                    var clmnAddMobile1 = new System.Windows.Controls.ColumnDefinition();
                    grdAddMobile.ColumnDefinitions.Add(clmnAddMobile);
                    grdAddMobile.ColumnDefinitions.Add(clmnAddMobile1);
                    // Caps the list height at 100 so a long list does not grow the panel without
                    // limit.
                    lstMobile.MaxHeight = 100;
                    var lblMobileInformation = new Label();

                    lblMobileInformation.Content = SharedDLL.Lang.ChangLanguage("Fixed.MobilePhones", "تلفن های همراه:");
                    lblMobileInformation.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    lblMobileInformation.VerticalAlignment = System.Windows.VerticalAlignment.Center;

                    // The label goes in column 0 and the list in column 1. This matches the
                    // Children[0]/Children[1] order that the search loop relies on, because the
                    // label is added to the grid first.
                    Grid.SetColumn(lblMobileInformation, 0);
                    Grid.SetColumn(lstMobile, 1);
                    grdAddMobile.Children.Add(lblMobileInformation);
                    grdAddMobile.Children.Add(lstMobile);

                    // Once added to the panel, the grid is what later clicks find by its label.
                    stpTellInformationTo.Children.Add(grdAddMobile);
                    flag = false;
                }
                // This point is reached only on the first add, or if no group was found. The entry
                // is added straight to lstMobile, the list placed in the group above.
                ucTelShow = new ucAddTel(lstMobile);
                ucTelShow.txtTell.Text = this.txtMobileInformation.Text;
                ucTelShow.txtTell.Tag = "1";
                lstMobile.Items.Add(ucTelShow);

                // Clearing the box prepares it for the next number.
                this.txtMobileInformation.Text = "";
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Same flow as the mobile handler, for home numbers: key Fixed.MobileHome, tag "4", list
        /// lstTellHome and one-time flag flag1.
        /// </summary>
        private void btnAddTellHome_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.txtTellHome.Text.Trim() == "") return;
                ucAddTel ucTelShow;

                foreach (var item in this.stpTellInformationTo.Children)
                {
                    // Finds the home group by its localized label. This key must match the one
                    // used when the group's label was created below.
                    if (((item as Grid).Children[0] as Label).Content.ToString() == SharedDLL.Lang.ChangLanguage("Fixed.MobileHome", "تلفن های منزل:"))
                    {
                        var View = new ucAddTel(((item as Grid).Children[1] as System.Windows.Controls.ListBox));
                        View.txtTell.Text = txtTellHome.Text;
                        View.txtTell.Tag = "4";
                        ((item as Grid).Children[1] as ListBox).Items.Add(View);
                        this.txtTellHome.Text = "";
                        return;
                    }
                }

                // flag1 is true until the home group has been built once.
                if (flag1)
                {
                    var grdAddMobile = new System.Windows.Controls.Grid();
                    var clmnAddMobile = new System.Windows.Controls.ColumnDefinition();
                    var clmnAddMobile1 = new System.Windows.Controls.ColumnDefinition();
                    grdAddMobile.ColumnDefinitions.Add(clmnAddMobile);
                    grdAddMobile.ColumnDefinitions.Add(clmnAddMobile1);
                    // The home list is limited to 100 units of height, like the other phone lists.
                    lstTellHome.MaxHeight = 100;
                    var lblMobileInformation = new Label();

                    lblMobileInformation.Content = SharedDLL.Lang.ChangLanguage("Fixed.MobileHome", "تلفن های منزل:");
                    lblMobileInformation.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    lblMobileInformation.VerticalAlignment = System.Windows.VerticalAlignment.Center;

                    Grid.SetColumn(lblMobileInformation, 0);
                    Grid.SetColumn(lstTellHome, 1);
                    grdAddMobile.Children.Add(lblMobileInformation);
                    grdAddMobile.Children.Add(lstTellHome);

                    stpTellInformationTo.Children.Add(grdAddMobile);
                    flag1 = false;
                }
                // Reached when no home group existed. The number goes into lstTellHome, which the
                // group now hosts.
                ucTelShow = new ucAddTel(lstTellHome);
                ucTelShow.txtTell.Text = this.txtTellHome.Text;
                ucTelShow.txtTell.Tag = "4";
                lstTellHome.Items.Add(ucTelShow);
                this.txtTellHome.Text = "";
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same flow for office numbers: key Fixed.OfficePhones, tag "2", list lstTelloffice and
        /// flag flag2.
        /// </summary>
        private void btnAddTellOffice_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.txtTellOffice.Text.Trim() == "") return;
                ucAddTel ucTelShow;

                foreach (var item in this.stpTellInformationTo.Children)
                {
                    // Label comparison on the office key. A mismatch here would create a second
                    // office group.
                    if (((item as Grid).Children[0] as Label).Content.ToString() == SharedDLL.Lang.ChangLanguage("Fixed.OfficePhones", "تلفن های دفتر:"))
                    {
                        var View = new ucAddTel(((item as Grid).Children[1] as System.Windows.Controls.ListBox));
                        View.txtTell.Text = this.txtTellOffice.Text;
                        View.txtTell.Tag = "2";
                        ((item as Grid).Children[1] as ListBox).Items.Add(View);
                        this.txtTellOffice.Text = "";
                        return;
                    }
                }

                // flag2 guards the one-time creation of the office group.
                if (flag2)
                {
                    var grdAddMobile = new System.Windows.Controls.Grid();
                    var clmnAddMobile = new System.Windows.Controls.ColumnDefinition();
                    var clmnAddMobile1 = new System.Windows.Controls.ColumnDefinition();
                    grdAddMobile.ColumnDefinitions.Add(clmnAddMobile);
                    grdAddMobile.ColumnDefinitions.Add(clmnAddMobile1);
                    lstTelloffice.MaxHeight = 100;
                    var lblMobileInformation = new Label();

                    lblMobileInformation.Content = SharedDLL.Lang.ChangLanguage("Fixed.OfficePhones", "تلفن های دفتر:");
                    lblMobileInformation.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    lblMobileInformation.VerticalAlignment = System.Windows.VerticalAlignment.Center;

                    Grid.SetColumn(lblMobileInformation, 0);
                    Grid.SetColumn(lstTelloffice, 1);
                    grdAddMobile.Children.Add(lblMobileInformation);
                    grdAddMobile.Children.Add(lstTelloffice);

                    stpTellInformationTo.Children.Add(grdAddMobile);
                    flag2 = false;
                }
                // The first office number goes into lstTelloffice after its group is in place.
                ucTelShow = new ucAddTel(lstTelloffice);
                ucTelShow.txtTell.Text = this.txtTellOffice.Text;
                ucTelShow.txtTell.Tag = "2";
                lstTelloffice.Items.Add(ucTelShow);
                this.txtTellOffice.Text = "";
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same flow for factory numbers: key Fixed.PhoneFactory, tag "3", list lstTelManufac and
        /// flag flag3.
        /// </summary>
        private void btnAddTellManufacture_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.txtTellManufacture.Text.Trim() == "") return;
                ucAddTel ucTelShow;

                foreach (var item in this.stpTellInformationTo.Children)
                {
                    // The factory group is found by its localized label, like the other phone
                    // groups.
                    if (((item as Grid).Children[0] as Label).Content.ToString() == SharedDLL.Lang.ChangLanguage("Fixed.PhoneFactory", "تلفن های کارخانه:"))
                    {
                        var View = new ucAddTel(((item as Grid).Children[1] as System.Windows.Controls.ListBox));
                        View.txtTell.Text = this.txtTellManufacture.Text;
                        View.txtTell.Tag = "3";
                        ((item as Grid).Children[1] as ListBox).Items.Add(View);
                        this.txtTellManufacture.Text = "";
                        return;
                    }
                }

                // flag3 guards the one-time creation of the factory group.
                if (flag3)
                {
                    var grdAddMobile = new System.Windows.Controls.Grid();
                    var clmnAddMobile = new System.Windows.Controls.ColumnDefinition();
                    var clmnAddMobile1 = new System.Windows.Controls.ColumnDefinition();
                    grdAddMobile.ColumnDefinitions.Add(clmnAddMobile);
                    grdAddMobile.ColumnDefinitions.Add(clmnAddMobile1);
                    lstTelManufac.MaxHeight = 100;
                    var lblMobileInformation = new Label();

                    lblMobileInformation.Content = SharedDLL.Lang.ChangLanguage("Fixed.PhoneFactory", "تلفن های کارخانه:");
                    lblMobileInformation.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    lblMobileInformation.VerticalAlignment = System.Windows.VerticalAlignment.Center;

                    Grid.SetColumn(lblMobileInformation, 0);
                    Grid.SetColumn(lstTelManufac, 1);
                    grdAddMobile.Children.Add(lblMobileInformation);
                    grdAddMobile.Children.Add(lstTelManufac);

                    stpTellInformationTo.Children.Add(grdAddMobile);
                    flag3 = false;
                }

                // The first factory number goes into lstTelManufac.
                ucTelShow = new ucAddTel(lstTelManufac);
                ucTelShow.txtTell.Text = this.txtTellManufacture.Text;
                ucTelShow.txtTell.Tag = "3";
                lstTelManufac.Items.Add(ucTelShow);
                this.txtTellManufacture.Text = "";
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same flow for fax numbers: key Fixed.FaxNumbers, tag "5", list lstFax and flag flag4.
        /// </summary>
        private void btnAddFax_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.txtFaxInformation.Text.Trim() == "") return;
                ucAddTel ucTelShow;

                foreach (var item in this.stpTellInformationTo.Children)
                {
                    // The fax group is found by its localized label.
                    if (((item as Grid).Children[0] as Label).Content.ToString() == SharedDLL.Lang.ChangLanguage("Fixed.FaxNumbers", "شماره های فکس:"))
                    {
                        var View = new ucAddTel(((item as Grid).Children[1] as System.Windows.Controls.ListBox));
                        View.txtTell.Text = this.txtFaxInformation.Text;
                        View.txtTell.Tag = "5";
                        ((item as Grid).Children[1] as ListBox).Items.Add(View);
                        this.txtFaxInformation.Text = "";
                        return;
                    }
                }

                // flag4 guards the one-time creation of the fax group.
                if (flag4)
                {
                    var grdAddMobile = new System.Windows.Controls.Grid();
                    var clmnAddMobile = new System.Windows.Controls.ColumnDefinition();
                    var clmnAddMobile1 = new System.Windows.Controls.ColumnDefinition();
                    grdAddMobile.ColumnDefinitions.Add(clmnAddMobile);
                    grdAddMobile.ColumnDefinitions.Add(clmnAddMobile1);
                    lstFax.MaxHeight = 100;
                    var lblMobileInformation = new Label();

                    lblMobileInformation.Content = SharedDLL.Lang.ChangLanguage("Fixed.FaxNumbers", "شماره های فکس:");
                    lblMobileInformation.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    lblMobileInformation.VerticalAlignment = System.Windows.VerticalAlignment.Center;

                    Grid.SetColumn(lblMobileInformation, 0);
                    Grid.SetColumn(lstFax, 1);
                    grdAddMobile.Children.Add(lblMobileInformation);
                    grdAddMobile.Children.Add(lstFax);

                    stpTellInformationTo.Children.Add(grdAddMobile);
                    flag4 = false;
                }
                // The first fax number goes into lstFax.
                ucTelShow = new ucAddTel(lstFax);
                ucTelShow.txtTell.Text = this.txtFaxInformation.Text;
                ucTelShow.txtTell.Tag = "5";
                lstFax.Items.Add(ucTelShow);
                this.txtFaxInformation.Text = "";
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds an address row, holding address text and title, to a single list in
        /// stpAddressInformationTo. Unlike the phone groups, the list is placed in the panel
        /// without a label grid.
        /// </summary>
        private void btnAddAddressInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the address text is required. An empty title still produces a row with a
                // blank title.
                if (this.txtAddressInformation.Text.Trim() == "") return;
                ucAddAddress ucAddressShow;
                foreach (var item in this.stpAddressInformationTo.Children)
                {
                    // The first child that is a ListBox receives the row. Children of other types
                    // are skipped, so this loop needs no Grid layout.
                    if ((item as System.Windows.FrameworkElement) is System.Windows.Controls.ListBox)
                    {
                        var View = new ucAddAddress(item as System.Windows.Controls.ListBox);
                        View.txtAddress.Text = txtAddressInformation.Text;
                        View.txtTitle.Text = txtTitleAddressInformation.Text;
                        (item as ListBox).Items.Add(View);
                        // Both boxes are cleared only after a successful add, so a failure leaves
                        // the typed text in place.
                        this.txtAddressInformation.Text = "";
                        this.txtTitleAddressInformation.Text = "";
                        return;
                    }
                }

                // flag7 is true until lstAddressInformation has been put into the panel once.
                // After that, the loop above finds it.
                if (flag7)
                {
                    // Addresses get a 400 height cap, larger than the 100 used for phone lists.
                    lstAddressInformation.MaxHeight = 400;

                    stpAddressInformationTo.Children.Add(lstAddressInformation);
                    flag7 = false;
                }

                // Reached when no list was in the panel. The row goes into lstAddressInformation,
                // which was just placed there.
                ucAddressShow = new ucAddAddress(lstAddressInformation);
                ucAddressShow.txtAddress.Text = this.txtAddressInformation.Text;
                ucAddressShow.txtTitle.Text = this.txtTitleAddressInformation.Text;

                lstAddressInformation.Items.Add(ucAddressShow);
                this.txtAddressInformation.Text = "";
                this.txtTitleAddressInformation.Text = "";
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region سر گروه حسابداری

        /// <summary>
        /// Checks the chosen accounting parent when its drop-down closes. It sets IsCodingParent,
        /// then runs the 18-digit check in ControlLastLevel.
        /// </summary>
        private void cmbAccountingParent_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // When rdbCoding is checked, a missing selection, a null Parent or a Parent of 0
                // counts as a top-level group. The user is warned and IsCodingParent becomes true.
                // With rdbCoding unchecked, this condition is always false.
                if ((ucParentAccount.SelectCoding == null || ucParentAccount.SelectCoding.Parent == null || ucParentAccount.SelectCoding.Parent == 0) && rdbCoding.IsChecked == true)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.Lang.ChangLanguage("Message.AlarmAccountZirGroup", "گروههای حسابداری قابل انتخاب نمی باشند لطفاً از بین زیرگروه آنها انتخاب نمایید"), SharedDLL.Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    // IsCodingParent keeps the outcome of this check for other methods of the
                    // class to read.
                    IsCodingParent = true;
                }
                else
                {
                    IsCodingParent = false;
                }

                // ControlLastLevel runs whenever something is selected, even after the warning
                // above. A null Coding is passed as 0, which has one digit and so passes the
                // length check.
                if (ucParentAccount.SelectCoding != null)
                    ControlLastLevel(ucParentAccount.SelectCoding.Coding ?? 0, sender);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region مشتری

        /// <summary>
        /// Makes the first-period Bed box read-only while the Bes box holds a positive number. The
        /// two boxes are checked against each other each time one gains focus.
        /// </summary>
        private void txtCustomer_BedFirst_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal tmp;
                // Empty, non-numeric, zero or negative text leaves the box editable. For example,
                // Bes "250" locks Bed, while "0", "-5" or "abc" do not.
                if (txtCustomer_BesFirst.Text != "" && decimal.TryParse(txtCustomer_BesFirst.Text, out tmp) && tmp > 0)
                {
                    txtCustomer_BedFirst.IsReadOnly = true;

                }
                else
                    txtCustomer_BedFirst.IsReadOnly = false;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The mirror of the handler above: locks Bes while Bed holds a positive decimal.
        /// </summary>
        private void txtCustomer_BesFirst_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal tmp;
                if (txtCustomer_BedFirst.Text != "" && decimal.TryParse(txtCustomer_BedFirst.Text, out tmp) && tmp > 0)
                {
                    txtCustomer_BesFirst.IsReadOnly = true;

                }
                else
                    txtCustomer_BesFirst.IsReadOnly = false;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Pressing Down while the last group is selected calls NewCustomerGroup. The index is read
        /// when the key is released.
        /// </summary>
        private void cmbCustomerGroup_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // For an empty combo box, SelectedIndex is -1 and Count - 1 is also -1, so Down
                // calls NewCustomerGroup at once.
                if (e.Key == Key.Down && cmbCustomerGroup.SelectedIndex == cmbCustomerGroup.Items.Count - 1)
                {
                    NewCustomerGroup();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same last-item Down rule, calling NewCustomerType.
        /// </summary>
        private void cmbCustomerType_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down && cmbCustomerType.SelectedIndex == cmbCustomerType.Items.Count - 1)
                {
                    NewCustomerType();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same last-item Down rule, calling NewPostalRegion.
        /// </summary>
        private void cmbPostRegion_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down && cmbPostRegion.SelectedIndex == cmbPostRegion.Items.Count - 1)
                {
                    NewPostalRegion();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same last-item Down rule, calling NewVisitor.
        /// </summary>
        private void cmbVisitors_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down && cmbVisitors.SelectedIndex == cmbVisitors.Items.Count - 1)
                {
                    NewVisitor();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region هزینه ها - درآمد-دارایی-بدهی-سرمایه

        /// <summary>
        /// Same last-item Down rule for the account group combo, calling NewAccountGroup.
        /// </summary>
        private void cmbAccountGroup_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down && cmbAccountGroup.SelectedIndex == cmbAccountGroup.Items.Count - 1)
                {
                    NewAccountGroup();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same last-item Down rule, calling NewAccountType.
        /// </summary>
        private void cmbAccountType_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down && cmbAccountType.SelectedIndex == cmbAccountType.Items.Count - 1)
                {
                    NewAccountType();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same last-item Down rule, calling NewAccountStatus.
        /// </summary>
        private void cmbAccountStatus_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down && cmbAccountStatus.SelectedIndex == cmbAccountStatus.Items.Count - 1)
                {
                    NewAccountStatus();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same last-item Down rule, calling NewCurrencyUnit.
        /// </summary>
        private void cmbCurrencyUnit_CurrencyName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down && cmbCurrencyUnit_CurrencyName.SelectedIndex == cmbCurrencyUnit_CurrencyName.Items.Count - 1)
                {
                    NewCurrencyUnit();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region   الفیت ها

        /// <summary>
        /// Space opens or closes the drop-down. Return moves focus to the next control.
        /// </summary>
        private void cmbopenClose_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    // While the list is open, Space closes it only if the customer search box is
                    // empty. Otherwise the key is left unhandled and reaches the control.
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucParentCustomer.txtSearchCuName.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            // Marking the event handled stops the ComboBox from also acting on the
                            // same Space press.
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }

                }
                else if (e.Key == Key.Return)
                {
                    // Return is not marked handled, so the ComboBox still sees the key after focus
                    // moves.
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from whatever element
        /// currently has focus.
        /// </summary>
        void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);

                // If nothing has keyboard focus, or the focused element is not a UIElement, the
                // cast gives null and focus stays where it is.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same as GoToNextTab, but moves to the previous element in tab order.
        /// </summary>
        void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);

                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Lets Return and Down move forward and Up move back between fields. Other keys pass
        /// through unchanged.
        /// </summary>
        private void NextPrv_PreviewKeyDown(object sender, KeyEventArgs e) // Next,Prev PreviewKeyDown
        {
            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                GoToNextTab();
                // Handling the key stops the control from also acting on Return or the arrow keys,
                // such as changing a selection.
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Rejects a code whose decimal form has exactly 18 characters. It returns true on
        /// rejection and records the result in IsPossibleCoding.
        /// </summary>
        bool ControlLastLevel(long parentNUm, object sender)
        {
            bool IsLastLevel = false;
            try
            {
                // Only the length of parentNUm.ToString() is tested. For example,
                // 123456789012345678 (18 digits) is rejected, while 0 ("0", one character) or a
                // 12-digit code passes.
                if (parentNUm.ToString().Length == 18)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.Lang.ChangLanguage("Message.CantSelectLevel", "سطح پنجم نمیتواند به عنوان سر گروه حسابداری انتخاب گردد"), SharedDLL.Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    (sender as ComboBox).SelectedIndex = 0;
                    // On rejection, the sender's selection is first reset to index 0, so sender
                    // must be a ComboBox. IsPossibleCoding records the result.
                    IsPossibleCoding = false;
                    // If the warning or the cast throws, the catch runs and the method returns
                    // false.
                    IsLastLevel = true;
                }
                else
                {
                    // Any other length marks the coding as usable.
                    IsPossibleCoding = true;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            // Callers such as cmbParentNum_DropDownClosed use the return value to skip further
            // work after a rejection.
            return IsLastLevel;
        }

        /// <summary>
        /// When not editing, applies the parent customer choice to the code label, then reruns
        /// automatic code generation.
        /// </summary>
        private void cmbParentNum_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // While _Edit is true, closing this drop-down changes nothing.
                if (_Edit == false)
                {
                    // Index 1 together with a selected customer with a positive Customer_ID means
                    // a parent customer was chosen. Every other case clears the parent below.
                    if (cmbParentNum.SelectedIndex == 1 && ucParentCustomer.CustomerCode != null && ucParentCustomer.CustomerCode.Customer_ID > 0)
                    {
                        // A parent whose code is 18 digits long is rejected. ControlLastLevel has
                        // then reset this combo to index 0, and the label is left as it was.
                        if (!ControlLastLevel(ucParentCustomer.CustomerCode.Code ?? 0, sender))
                        {

                            lblCustomerCode1.Content = null;
                            // The label now holds the parent code. lblCustomerCode1's length later
                            // decides how txtCustomerCode is validated and padded.
                            lblCustomerCode1.Content = ucParentCustomer.CustomerCode.Code.ToString();
                            // Setting false and then true raises Unchecked and then Checked.
                            // chkAuto_Unchecked clears txtCustomerCode, and chkAuto_Checked_1
                            // calls GetAutoCode, so a new code is produced even if the box was
                            // already checked.
                            chkAuto.IsChecked = false;
                            chkAuto.IsChecked = true;
                            // FillCodingParent runs only after the label and the code have been
                            // updated.
                            FillCodingParent();
                        }
                    }
                    else
                    {
                        // With no parent, a null label means a top-level code. The same toggle
                        // then regenerates the code.
                        lblCustomerCode1.Content = null;
                        chkAuto.IsChecked = false;
                        chkAuto.IsChecked = true;
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Calls NewCustomerGroup every time the drop-down closes, whatever was selected.
        /// </summary>
        private void cmbCustomerGroup_DropDownClosed(object sender, EventArgs e)
        {
            NewCustomerGroup();
        }

        /// <summary>
        /// Return inserts a carriage return at the caret.
        /// </summary>
        private void txtAddress_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    int caretIndex = txtAddress.CaretIndex;
                    // The whole Text is replaced, which clears any selection. The character is
                    // inserted at the caret without replacing selected text.
                    txtAddress.Text = txtAddress.Text.Insert(caretIndex, "\r");
                    // The caret is moved past the new character. For example, caret 3 in "abcdef"
                    // gives "abc\rdef" with the caret at 4.
                    txtAddress.CaretIndex = caretIndex + 1;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same Return handling as txtAddress_KeyDown_1, for the description box.
        /// </summary>
        private void txtDescription_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    int caretIndex = txtDescription.CaretIndex;
                    txtDescription.Text = txtDescription.Text.Insert(caretIndex, "\r");
                    txtDescription.CaretIndex = caretIndex + 1;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Blocks any typed text that does not parse as an Int32. Only the new fragment is checked,
        /// not the text it produces.
        /// </summary>
        private void txt_All_Convert_ToInt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Parsing is used only for its exception. For example, "7" passes, while "a", "-"
                // or "." fail and are blocked.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                // Setting Handled stops the rejected text from reaching the text box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same as the Int32 filter but with long, so a multi-character fragment such as
        /// "3000000000" passes here and fails there.
        /// </summary>
        private void txt_All_Parse_long_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                long.Parse(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When the list has exactly two items, the second is selected automatically.
        /// </summary>
        private void cmbAccountingParent_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Setting the index raises SelectionChanged again, but the index is already 1, so the
            // handler does not loop.
            if (this.cmbAccountingParent.Items.Count == 2)
                this.cmbAccountingParent.SelectedIndex = 1;
        }

        /// <summary>
        /// Clears the code whenever automatic numbering is switched off, including during the
        /// false/true toggles used elsewhere.
        /// </summary>
        private void chkAuto_Unchecked(object sender, RoutedEventArgs e)
        {
            txtCustomerCode.Text = "";
        }

        /// <summary>
        /// When the code box loses focus, checks or zero-pads its value according to the length of
        /// the parent code in lblCustomerCode1.
        /// </summary>
        private void txtCustomerCode_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty box is left alone. Non-numeric text makes Convert.ToInt32 throw, which
                // the catch reports.
                if (txtCustomerCode.Text.Trim() == "") return;
                // With no parent, the value is a top-level code, and any value below 100 triggers
                // a warning and a new automatic code. For example, "57" is rejected and "100" is
                // accepted.
                if (this.lblCustomerCode1.Content == null)
                {
                    if (Convert.ToInt32(txtCustomerCode.Text) < 100)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.Lang.ChangLanguage("Message.CodeGroupAlarm", "کد سرگروه باید عددی بین 101 تا 999 باشد"), SharedDLL.Lang.ChangLanguage("Message.Warning", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                        chkAuto.IsChecked = false;
                        chkAuto.IsChecked = true;
                    }
                }
                else if (this.lblCustomerCode1.Content.ToString().Length < 12)
                {
                    // A 1-digit value gets two zeros. For example, "7" becomes "007", and the
                    // checks below then see length 3 and change nothing.
                    if (Convert.ToInt32(txtCustomerCode.Text) < 10 && txtCustomerCode.Text.Trim().Length == 1)
                        txtCustomerCode.Text = "00" + txtCustomerCode.Text;
                    // A 2-digit value gets one zero: "07" becomes "007" and "45" becomes "045".
                    // Values of 100 and over are not changed.
                    if (Convert.ToInt32(txtCustomerCode.Text) < 10 && txtCustomerCode.Text.Trim().Length == 2)
                        txtCustomerCode.Text = "0" + txtCustomerCode.Text;

                    else if (Convert.ToInt32(txtCustomerCode.Text) < 100 && txtCustomerCode.Text.Trim().Length == 2)
                        txtCustomerCode.Text = "0" + txtCustomerCode.Text;
                }
                else if (this.lblCustomerCode1.Content.ToString().Length == 12)
                {
                    // A 12-character parent code gets a 6-digit child part. For example, "42"
                    // becomes "000042" and "1234" becomes "001234". Parent codes of other lengths
                    // get no padding.
                    if (Convert.ToInt32(txtCustomerCode.Text) < 10)
                        txtCustomerCode.Text = "00000" + txtCustomerCode.Text;
                    else if (Convert.ToInt32(txtCustomerCode.Text) < 100)
                        txtCustomerCode.Text = "0000" + txtCustomerCode.Text;
                    else if (Convert.ToInt32(txtCustomerCode.Text) < 1000)
                        txtCustomerCode.Text = "000" + txtCustomerCode.Text;
                    else if (Convert.ToInt32(txtCustomerCode.Text) < 10000)
                        txtCustomerCode.Text = "00" + txtCustomerCode.Text;
                    else if (Convert.ToInt32(txtCustomerCode.Text) < 100000)
                        txtCustomerCode.Text = "0" + txtCustomerCode.Text;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Filters typed code digits and sets MaxLength according to the parent code length before
        /// the text is applied.
        /// </summary>
        private void txtCustomerCode_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Non-numeric input throws here, and the catch blocks it.
                Convert.ToInt32(e.Text);
                // A 12-character parent code allows 6 digits. Any other parent allows 3, matching
                // the padding in txtCustomerCode_LostFocus.
                if (this.lblCustomerCode1.Content != null)
                {
                    if (this.lblCustomerCode1.Content.ToString().Length == 12)
                        txtCustomerCode.MaxLength = 6;
                    else
                        txtCustomerCode.MaxLength = 3;
                }
                else
                {
                    // With no parent, the code is limited to 3 digits.
                    txtCustomerCode.MaxLength = 3;
                    if (txtCustomerCode.Text.Length <= 0)
                    {
                        // The first digit of a top-level code cannot be 0. In an empty box, "0" is
                        // blocked and "1" is accepted.
                        if (Convert.ToInt32(e.Text.Substring(0, 1)) <= 0)
                            e.Handled = true;
                    }
                }
            }
            catch
            {
                // Any parse failure blocks the input.
                e.Handled = true;
            }
        }

        private void cmbParentNum_SelectionChanged(object sender, SelectionChangedEventArgs e)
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
        /// Same Space and Return behavior as cmbopenClose_PreviewKeyDown, but it checks the
        /// accounting search box. This handler has no try/catch of its own.
        /// </summary>
        private void cmbAccountingParent_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    // While the accounting list is open, Space closes it only when txtSearchCoding
                    // is empty, so a space can still be typed into a search.
                    if (ucParentAccount.txtSearchCoding.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }

            }
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }

        /// <summary>
        /// Checking automatic numbering regenerates the code. The toggles in this file rely on this
        /// handler.
        /// </summary>
        private void chkAuto_Checked_1(object sender, RoutedEventArgs e)
        {
            GetAutoCode();
        }

        /// <summary>
        /// Passes false to EditCustomer.
        /// </summary>
        private void btnEditCustomer_Click_1(object sender, RoutedEventArgs e)
        {
            EditCustomer(false);
        }

        /// <summary>
        /// Turns a bitmap into a CustomerPicture holding JPEG bytes and the current idSaveCustomer.
        /// A null image gives null.
        /// </summary>
        private CustomerPicture ImageSetToObject(System.Windows.Media.Imaging.BitmapImage _Image)
        {
            if (_Image == null)
                return null;
            else
            {
                CustomerPicture tmpPicture = new CustomerPicture();
                try
                {
                    // The image is encoded as a single JPEG frame into an in-memory stream.
                    MemoryStream _target = new MemoryStream();
                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(_Image));
                    encoder.Save(_target);
                    // The byte array comes from the stream's GetBuffer.
                    tmpPicture.CustomerPicture_Picture = _target.GetBuffer();
                    // idSaveCustomer must already hold the customer's id when this runs, because
                    // it is copied into the picture here.
                    tmpPicture.CustomerPicture_CustomerID = idSaveCustomer;
                }
                catch (Exception ex)
                {

                    ClassExceptions.exeption(ex, "");
                }
                // If encoding throws, the error is reported and a non-null picture is still
                // returned, with only the fields set before the failure.
                return tmpPicture;
            }
        }
        #endregion
    }
}
