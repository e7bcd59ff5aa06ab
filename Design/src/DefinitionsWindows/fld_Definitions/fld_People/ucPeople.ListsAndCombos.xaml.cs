/*
 * This partial class of ucPeople turns the phone, address and access-user entries on the form into
 * entity lists for the Customer passed in. It also fills the form's combo boxes and user-access
 * tree from LoadComboBoxes and related loaders, and handles the buttons that copy entry fields
 * into new row controls. The save helpers read live UI state: phone rows sit in list boxes inside
 * Grids in stpTellInformationTo, and address rows sit in the first list box of
 * stpAddressInformationTo. LoadComboBox is the single call that fills every list and then chooses
 * the parent account. Most methods pass exceptions to ClassExceptions.exeption and do not rethrow,
 * so a caller gets a partial list or an unfilled control instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.DataVisualization.Charting;
using SharedDLL;
using SharedDLL.DatabaseContext;
using System.Transactions;
using Design.Classes;
using SharedDLL.fld_ControlClass;
using System.Data.SqlClient;
using AccountingDataContext;
using DevExpress.Xpf.Core;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for ucPeople.xaml
    /// </summary>
    public partial class ucPeople : UserControl
    {
        #region functions

        /// <summary>
        /// Builds one CustomerTell for each ucAddTel row. It walks the Grids in
        /// stpTellInformationTo, takes each Grid's second child as the list box, and compares that
        /// list box by reference with five known ones to choose the title and type code. It returns
        /// null when the panel has no children, and an empty list when it has children but no
        /// matching rows. If an exception is thrown, it returns the entries gathered up to that
        /// point.
        /// </summary>
        List<CustomerTell> saveTell(Customer Customer)
        {
            List<CustomerTell> lstTell = new List<CustomerTell>();

            try
            {
                if (stpTellInformationTo.Children.Count > 0)
                {
                    int Count = stpTellInformationTo.Children.Count;

                    foreach (var item in stpTellInformationTo.Children)
                    {
                        // Any child that is not a Grid is skipped. A Grid with fewer than two
                        // children throws on the index below, the catch handles it, and the walk
                        // stops with the entries collected so far.
                        if (item is Grid)
                        {
                            ListBox child = new ListBox();
                            // The as cast yields null when the second child is not a ListBox, and
                            // null matches none of the five branches, so that Grid contributes
                            // nothing.
                            child = (item as Grid).Children[1] as ListBox;

                            // Each list box maps to a fixed type code: home 4, mobile 1, office 2,
                            // factory 3, fax 5. Only these five list boxes are read, so any other
                            // list box in the panel is ignored.
                            if (child == lstTellHome)
                            {
                                foreach (var tel in child.Items)
                                {
                                    if (tel is ucAddTel)
                                    {
                                        CustomerTell T = new CustomerTell();
                                        T.Customer = Customer;
                                        T.CustomerTell_Tell = (tel as ucAddTel).txtTell.Text;
                                        // The title is the localized text for the key, with the
                                        // given text as the fallback, so the stored title depends
                                        // on the current language.
                                        T.CustomerTell_Title =
                                            Lang.ChangLanguage("Message.HomePhone", "تلفن منزل");
                                        T.CustomerTell_Type = 4;
                                        // Only home entries carry the row's TelID. For the other
                                        // four kinds, CustomerTell_ID keeps its default value.
                                        T.CustomerTell_ID = (tel as ucAddTel).TelID;
                                        lstTell.Add(T);
                                    }
                                }
                            }
                            else if (child == lstMobile)
                            {
                                foreach (var tel in child.Items)
                                {
                                    if (tel is ucAddTel)
                                    {
                                        CustomerTell T = new CustomerTell();
                                        T.Customer = Customer;
                                        T.CustomerTell_Tell = (tel as ucAddTel).txtTell.Text;
                                        T.CustomerTell_Title =
                                            Lang.ChangLanguage("Fixed.CellularPhone", "تلفن همراه");
                                        T.CustomerTell_Type = 1;
                                        lstTell.Add(T);
                                    }
                                }
                            }
                            else if (child == lstTelloffice)
                            {
                                foreach (var tel in child.Items)
                                {
                                    if (tel is ucAddTel)
                                    {
                                        CustomerTell T = new CustomerTell();
                                        T.Customer = Customer;
                                        T.CustomerTell_Tell = (tel as ucAddTel).txtTell.Text;
                                        T.CustomerTell_Title =
                                            Lang.ChangLanguage("Fixed.OfficePhone", "تلفن دفتر");
                                        T.CustomerTell_Type = 2;
                                        lstTell.Add(T);
                                    }
                                }
                            }
                            else if (child == lstTelManufac)
                            {
                                foreach (var tel in child.Items)
                                {
                                    if (tel is ucAddTel)
                                    {
                                        CustomerTell T = new CustomerTell();
                                        T.Customer = Customer;
                                        T.CustomerTell_Tell = (tel as ucAddTel).txtTell.Text;
                                        T.CustomerTell_Title =
                                            Lang.ChangLanguage("Fixed.PhoneFac", "تلفن کارخانه");
                                        T.CustomerTell_Type = 3;
                                        lstTell.Add(T);
                                    }
                                }
                            }
                            else if (child == lstFax)
                            {
                                foreach (var tel in child.Items)
                                {
                                    if (tel is ucAddTel)
                                    {
                                        CustomerTell T = new CustomerTell();
                                        T.Customer = Customer;
                                        T.CustomerTell_Tell = (tel as ucAddTel).txtTell.Text;
                                        T.CustomerTell_Title =
                                            Lang.ChangLanguage("Fixed.FaxNumber", "شماره فکس");
                                        T.CustomerTell_Type = 5;
                                        lstTell.Add(T);
                                    }
                                }
                            }
                        }
                    }
                }

                else
                    return null;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return lstTell;
        }

        /// <summary>
        /// Builds one CustomerAddress for each ucAddAddress row in the first list box of
        /// stpAddressInformationTo. It returns null when that panel is empty. If an exception is
        /// thrown, it returns the addresses gathered up to that point.
        /// </summary>
        List<CustomerAddress> SaveAddress(Customer Customer)
        {
            List<CustomerAddress> lstCustomerAddress = new List<CustomerAddress>();

            try
            {
                if (stpAddressInformationTo.Children.Count > 0)
                {
                    // If the first child is not a ListBox, child is null and the foreach throws.
                    // The catch then returns an empty list.
                    ListBox child = (stpAddressInformationTo.Children[0] as ListBox);
                    foreach (var address in child.Items)
                    {
                        if (address is ucAddAddress)
                        {
                            CustomerAddress A = new CustomerAddress();
                            A.Customer = Customer;
                            // City and province come from the combo selections on the form, not
                            // from the row, so every address in one call gets the same two codes.
                            // If no item is selected, the cast gives null, reading Tag throws, and
                            // the remaining rows are not read.
                            A.CustomerAddress_CityCode = Convert.ToInt32((cmbCityInformation.SelectedItem as ComboBoxItem).Tag);
                            A.CustomerAddress_Content = ((address as ucAddAddress).txtAddress.Text);
                            A.CustomerAddress_provinceCode = Convert.ToInt32((cmbProvinceInformation.SelectedItem as ComboBoxItem).Tag);
                            A.CustomerAddress_Title = (address as ucAddAddress).txtTitle.Text;
                            // The row's ID is copied so that an existing address keeps its
                            // identity. Title and content come from the row's own text boxes.
                            A.CustomerAddress_ID = (address as ucAddAddress).ID;
                            lstCustomerAddress.Add(A);
                        }
                    }
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return lstCustomerAddress;
        }

        /// <summary>
        /// Copies access rights from the rows stored under Customer.Customer_ParentNum. For each
        /// stored row it makes two new entries with the same user and access value: one keyed by
        /// the customer's CustomerCode and one keyed by its Customer_Coding. Three stored rows
        /// therefore give six entries. With no stored rows, or on an exception before any rows are
        /// added, it returns an empty list.
        /// </summary>
        List<CustomerAccessUser> SaveAccessUser(Customer Customer)
        {
            List<CustomerAccessUser> lst = new List<CustomerAccessUser>();

            try
            {
                // The context is used only for this read and is disposed when the using block
                // ends. The entries returned are new objects built from the rows read, not the
                // rows themselves.
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    List<CustomerAccessUser> lstOld = db.CustomerAccessUsers.Where(w => w.CustomerAccessUser_CustomerCode == Customer.Customer_ParentNum).ToList();
                    foreach (CustomerAccessUser item in lstOld)
                    {
                        CustomerAccessUser c = new CustomerAccessUser();
                        c.CustomerAccessUser_USID = item.CustomerAccessUser_USID;
                        c.CustomerAccessUser_CustomerCode = Customer.Customer_CustomerCode;
                        c.CustomerAccessUser_Access = item.CustomerAccessUser_Access;
                        c.Customer = Customer;
                        lst.Add(c);

                        // This second entry sets Coding instead of CustomerCode, so every
                        // inherited right appears once under each key.
                        CustomerAccessUser d = new CustomerAccessUser();
                        d.CustomerAccessUser_USID = item.CustomerAccessUser_USID;
                        d.CustomerAccessUser_Coding = Customer.Customer_Coding;
                        d.CustomerAccessUser_Access = item.CustomerAccessUser_Access; 

                        d.Customer = Customer;
                        lst.Add(d);
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return lst;
        }

        /// <summary>
        /// Packs the three arguments in order: Item1 is BedFirstAmount, Item2 is BesFirstAmount and
        /// Item3 is CodingEftetahie. Nothing is stored or checked.
        /// </summary>
        public Tuple<decimal, decimal, long> SaveBedFirst(decimal BedFirstAmount, decimal BesFirstAmount, long CodingEftetahie)
        {
            Tuple<decimal, decimal, long> bedFirst = new Tuple<decimal, decimal, long>(BedFirstAmount, BesFirstAmount, CodingEftetahie);
            return bedFirst;
        }

        /// <summary>
        /// Fills cmbCustomerGroup and keeps the list in lstCustomerGroup. A localized "select"
        /// placeholder goes first and a "new" entry goes last. Both are tagged -1, so Tag alone
        /// cannot tell them apart; only index 0 versus the last index can.
        /// </summary>
        public void LoadcmbCustomerGroup()
        {
            try
            {
                lstCustomerGroup = new LoadComboBoxes().LoadCustomerGroup();
                lstCustomerGroup.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = -1
                });
                // Inserting at Count appends, so "new" always ends up after the loaded groups.
                lstCustomerGroup.Insert(lstCustomerGroup.Count, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.New", "جدید"),
                    Tag = -1
                });
                // Setting ItemsSource to null first clears the current binding before the new list
                // is attached.
                cmbCustomerGroup.ItemsSource = null;
                cmbCustomerGroup.ItemsSource = lstCustomerGroup;
                // Index 0 is the "select" placeholder, so no real group is chosen after loading.
                cmbCustomerGroup.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Unlike the group combo, this one gets no placeholder, only a trailing "new" entry. The
        /// starting selection comes from the indexcmbtype field instead of being fixed at 0.
        /// </summary>
        public void LoadcmbCustomerType()
        {
            try
            {
                lstCustomerType = new LoadComboBoxes().LoadCustomerType();
                lstCustomerType.Insert(lstCustomerType.Count, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.New", "جدید"),
                    Tag = -1
                });
                cmbCustomerType.ItemsSource = null;
                cmbCustomerType.ItemsSource = lstCustomerType;
                cmbCustomerType.SelectedIndex = indexcmbtype;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Follows the same pattern as the customer group combo: a placeholder at index 0, "new" at
        /// the end, both tagged -1, and the placeholder selected. The list is kept in
        /// lstPostalRegion.
        /// </summary>
        public void LoadcmbPostal()
        {
            try
            {
                lstPostalRegion = new LoadComboBoxes().LoadPostalRegion();
                lstPostalRegion.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = -1
                });
                lstPostalRegion.Insert(lstPostalRegion.Count, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.New", "جدید"),
                    Tag = -1
                });
                cmbPostRegion.ItemsSource = null;
                cmbPostRegion.ItemsSource = lstPostalRegion;
                cmbPostRegion.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same pattern again, but the visitor list is a local variable, so nothing outside this
        /// method keeps a reference to it.
        /// </summary>
        public void LoadcmbVisitor()
        {
            try
            {
                List<ComboBoxItem> lstVisitor = new LoadComboBoxes().LoadVisitor();
                lstVisitor.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = -1
                });
                lstVisitor.Insert(lstVisitor.Count, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.New", "جدید"),
                    Tag = -1
                });
                cmbVisitors.ItemsSource = null;
                cmbVisitors.ItemsSource = lstVisitor;
                cmbVisitors.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each province combo box gets its own list of the provinces.
        /// </summary>
        public void LoadcmbProvinceInformation()
        {
            try
            {
                // No placeholder is added here, so index 0 selects the first province that was
                // loaded.
                List<ComboBoxItem> lstCity = new LoadComboBoxes().LoadProvinceInformation();
                cmbProvinceInformation.ItemsSource = null;
                cmbProvinceInformation.ItemsSource = lstCity;
                cmbProvinceInformation.SelectedIndex = 0;

                cmbProvinceCus.ItemsSource = null;
                // This calls the loader a second time instead of reusing lstCity. A ComboBoxItem
                // is a WPF element that can have only one logical parent, so the same item objects
                // cannot be shown in two combo boxes.
                cmbProvinceCus.ItemsSource = new LoadComboBoxes().LoadProvinceInformation();
                cmbProvinceCus.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loads the cities for the given parent code into cmbCityInformation and selects the first
        /// one. SaveAddress reads this selection for every address.
        /// </summary>
        public void LoadcmbCityInformation(int parentcode)
        {
            try
            {
                List<ComboBoxItem> lstCity = new LoadComboBoxes().LoadCity(parentcode);
                cmbCityInformation.ItemsSource = null;
                cmbCityInformation.ItemsSource = lstCity;
                cmbCityInformation.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Does the same as LoadcmbCityInformation, but for cmbCityCus. It builds its own list for
        /// the same single-parent reason as the province combos.
        /// </summary>
        public void LoadcmbCityCus(int parentcode)
        {
            try
            {
                List<ComboBoxItem> lstCity = new LoadComboBoxes().LoadCity(parentcode);
                cmbCityCus.ItemsSource = null;
                cmbCityCus.ItemsSource = lstCity;
                cmbCityCus.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Account group combo with the usual placeholder and "new" entries, both tagged -1. The
        /// list is kept in lstAccountGroup.
        /// </summary>
        public void LoadcmbAccountGroup()
        {
            try
            {
                lstAccountGroup = new LoadComboBoxes().LoadAccountGroup();
                lstAccountGroup.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = -1
                });
                lstAccountGroup.Insert(lstAccountGroup.Count, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.New", "جدید"),
                    Tag = -1
                });
                cmbAccountGroup.ItemsSource = null;
                cmbAccountGroup.ItemsSource = lstAccountGroup;
                cmbAccountGroup.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Account type combo, built the same way. The list is kept in lstAccountType.
        /// </summary>
        public void LoadcmbAccountType()
        {
            try
            {
                lstAccountType = new LoadComboBoxes().LoadAccountType();
                lstAccountType.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = -1
                });
                lstAccountType.Insert(lstAccountType.Count, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.New", "جدید"),
                    Tag = -1
                });
                cmbAccountType.ItemsSource = null;
                cmbAccountType.ItemsSource = lstAccountType;
                cmbAccountType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Account status combo, built the same way. The list is kept in lstAccountStatus.
        /// </summary>
        public void LoadcmbAccountStatus()
        {
            try
            {
                lstAccountStatus = new LoadComboBoxes().LoadAccountStatus();
                lstAccountStatus.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = -1
                });
                lstAccountStatus.Insert(lstAccountStatus.Count, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.New", "جدید"),
                    Tag = -1
                });
                cmbAccountStatus.ItemsSource = null;
                cmbAccountStatus.ItemsSource = lstAccountStatus;
                cmbAccountStatus.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only "new" is appended here. Index 0 is the first loaded currency, or "new" itself when
        /// the loader returns no currencies.
        /// </summary>
        public void LoadcmbCurrency()
        {
            try
            {
                lstCurrencyUnit = new LoadComboBoxes().LoadCurrancy();
                lstCurrencyUnit.Insert(lstCurrencyUnit.Count, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.New", "جدید"),
                    Tag = -1
                });
                cmbCurrencyUnit_CurrencyName.ItemsSource = null;
                cmbCurrencyUnit_CurrencyName.ItemsSource = lstCurrencyUnit;
                cmbCurrencyUnit_CurrencyName.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Uses the loaded TreeViewItems as the roots of the access tree. Under each root it adds
        /// one horizontal row per user, made of a check box and the user name. Every check box
        /// starts checked, so all listed users begin with access. The check box and the text block
        /// both carry the user ID as a string in Tag.
        /// </summary>
        public void LoadcmbAccess()
        {
            try
            {
                trvAccessUser.ItemsSource = new LoadComboBoxes().LoadAccessUser();

                if (trvAccessUser.Items.Count > 0)
                {
                    foreach (var item in trvAccessUser.Items)
                    {
                        // Each root's Tag must convert to an int. A root that is not a
                        // TreeViewItem makes the cast null and throws here, and the catch leaves
                        // the remaining roots without user rows.
                        List<User> Users = LoadOperation.ComboBox_Fill_User(Convert.ToInt32((item as TreeViewItem).Tag));

                        foreach (var us in Users)
                        {
                            StackPanel stk = new StackPanel();
                            stk.Orientation = Orientation.Horizontal;

                            CheckBox cc = new CheckBox();
                            cc.IsChecked = true;
                            cc.Tag = us.Users_ID.ToString();
                            // Forces left-to-right layout on the check box even when its parent
                            // uses right-to-left.
                            cc.FlowDirection = FlowDirection.LeftToRight;

                            TextBlock tt = new TextBlock();
                            tt.Text = us.Users_UserName;
                            tt.Tag = us.Users_ID.ToString();

                            stk.Children.Add(cc);
                            stk.Children.Add(tt);
                            (item as TreeViewItem).Items.Add(stk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills every combo in a fixed order and then selects the parent account. Each loader
        /// except LoadcmbPriceList catches its own errors, so one failing combo does not stop the
        /// others. An exception from LoadcmbPriceList reaches this method's catch and skips the
        /// parent-account selection below.
        /// </summary>
        public void LoadComboBox()
        {
            try
            {
                LoadcmbCustomerGroup();
                LoadcmbCustomerType();
                LoadcmbPostal();

                LoadcmbVisitor();

                LoadcmbProvinceInformation();

                LoadcmbAccountGroup();
                LoadcmbAccountType();
                LoadcmbAccountStatus();
                LoadcmbCurrency();

                LoadcmbAccess();
                LoadcmbPriceList();

                #region Parents

                // A non-null code means that specific coding should be preselected in both the
                // parent-account tree and the simple parent-account list.
                long? Select_Code = LoadOperation.List_Fill_Coding_Customer();
                if (Select_Code != null)
                {
                    // Looks up the matching csCoding in the tree's source list. If ItemsSource is
                    // not a List<csCoding>, the cast gives null, Where throws, and the catch below
                    // handles it.
                    ucParentAccount.SelectCoding = ((ucParentAccount.treeDevSearchCoding.ItemsSource as List<csCoding>).Where(w => w.Coding == Select_Code)).FirstOrDefault();
                    if (ucParentAccount.SelectCoding != null)
                        ucParentAccount.txbCodingName.Text = ucParentAccount.SelectCoding.Title + " " + ucParentAccount.SelectCoding.Coding;

                    ucSimpleParentAccount.SelectCodingSimple = (((List<csCoding>)ucSimpleParentAccount.lsvAccounting.ItemsSource).Where(w => w.Coding == Select_Code)).FirstOrDefault();
                    if (ucSimpleParentAccount.SelectCodingSimple != null)
                    {
                        ucSimpleParentAccount.txbCodingName.Text = ucSimpleParentAccount.SelectCodingSimple.Title + " " + ucSimpleParentAccount.SelectCodingSimple.Coding;
                    }

                    else
                    {
                        // If the code is not in the simple list, the first entry is used instead,
                        // so the simple selection is left empty only when that list has no
                        // entries.
                        ucSimpleParentAccount.SelectCodingSimple =
                            ((List<csCoding>)ucSimpleParentAccount.lsvAccounting.ItemsSource).FirstOrDefault();

                        if (ucSimpleParentAccount.SelectCodingSimple != null)
                        {
                            ucSimpleParentAccount.txbCodingName.Text = ucSimpleParentAccount.SelectCodingSimple.Title + " " + ucSimpleParentAccount.SelectCodingSimple.Coding;
                        }
                    }
                }
                else
                {
                    // With no code from LoadOperation, the first lookup is for 10401, and the ??
                    // falls back to 1040400001 only when that lookup returns null. If neither
                    // exists, reading DefultCoding.Title on the next lines throws, and the catch
                    // ends the method before the simple account is set.
                    csCoding DefultCoding = ((ucParentAccount.treeDevSearchCoding.ItemsSource as List<csCoding>).Where(w => w.Coding == 10401)).FirstOrDefault() ?? ((ucParentAccount.treeDevSearchCoding.ItemsSource as List<csCoding>).Where(w => w.Coding == 1040400001)).FirstOrDefault();
                    ucParentAccount.SelectCoding = DefultCoding;
                    ucParentAccount.txbCodingName.Text = DefultCoding.Title + " " + DefultCoding.Coding;

                    csCoding SimpleDefultCoding = new csCoding();
                    SimpleDefultCoding = ((List<csCoding>)ucSimpleParentAccount.lsvAccounting.ItemsSource).Where(w => w.Coding == 10401).FirstOrDefault() ?? ((List<csCoding>)ucSimpleParentAccount.lsvAccounting.ItemsSource).Where(w => w.Coding == 1040400001).FirstOrDefault();
                    // The simple selection and its label stay unchanged when neither code is found
                    // in the simple list.
                    if (SimpleDefultCoding != null)
                    {
                        ucSimpleParentAccount.SelectCodingSimple = SimpleDefultCoding;
                        ucSimpleParentAccount.txbCodingName.Text = SimpleDefultCoding.Title + " " + SimpleDefultCoding.Coding;
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills cmbPriceList through Items rather than ItemsSource. WPF's Items.Clear throws when
        /// ItemsSource is set, so this combo must not be bound elsewhere. Clearing first also keeps
        /// repeated calls from adding duplicate items.
        /// </summary>
        private void LoadcmbPriceList()
        {
            var lstPriceList = reposit.GetTitlePriceList();
            cmbPriceList.Items.Clear();
            // This placeholder is tagged 0, not -1 as in the other combos, and no "new" entry is
            // added. Each price-list item is tagged with its ID.
            ComboBoxItem cmbItem = new ComboBoxItem()
            {
                Content = "انتخاب کنید",
                Tag = 0
            };
            cmbPriceList.Items.Add(cmbItem);
            foreach (var item in lstPriceList)
            {
                ComboBoxItem combo = new ComboBoxItem()
                {
                    Content = item.TitlePriceList_Title,
                    Tag = item.ID
                };
                cmbPriceList.Items.Add(combo);
            }

            cmbPriceList.SelectedIndex = 0;
        }

        #endregion

        #region event

        /// <summary>
        /// Moves the bank entry fields into a new ucAddBank row in stpBankItem and then clears the
        /// fields. The row receives this control as its owner.
        /// </summary>
        private void btnAddBankItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The row is added when at least one of the account number or card number is
                // non-blank after trimming. The other fields may be empty, and the untrimmed text
                // is what gets copied.
                if (txtAccountNumber.Text.Trim() == "" && txtCardNumber.Text.Trim() == "")
                    return;

                ucAddBank addbank = new ucAddBank(this);
                addbank.txtAccountNumber.Text = txtAccountNumber.Text;
                addbank.txtAccountOwnerName.Text = txtAccountOwnerName.Text;
                addbank.txtBankName.Text = txtBankName.Text;
                addbank.txtBankBranch.Text = txtBankBranch.Text;
                addbank.txtCardNumber.Text = txtCardNumber.Text;
                addbank.txtShabaNumber.Text = txtShabaNumber.Text;
                stpBankItem.Children.Add(addbank);

                txtBankBranch.Text = "";
                txtBankName.Text = "";
                txtAccountOwnerName.Text = "";
                txtAccountNumber.Text = "";
                txtCardNumber.Text = "";
                txtShabaNumber.Text = "";
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnNewCustomer_Click(object sender, RoutedEventArgs e)
        {
            SaveCustomer(1);
        }

        /// <summary>
        /// Copies the seven staff entry fields into a new ucAddPersonel row in stpStaff, then
        /// clears them. There is no empty check, so clicking with every field blank adds a blank
        /// row. The internal number goes to the row's txtInterTell.
        /// </summary>
        private void btnAddStaff_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ucAddPersonel addTel = new ucAddPersonel(this);
                addTel.txtDesc.Text = txtStaffDescription.Text;
                addTel.txtEmail.Text = txtStaffEmail.Text;
                addTel.txtFamily.Text = txtStaffFamily.Text;
                addTel.txtInterTell.Text = txtInternalNumber.Text;
                addTel.txtMobile.Text = txtStaffMobile.Text;
                addTel.txtName.Text = txtStaffName.Text;
                addTel.txtTell.Text = txtStaffTell.Text;
                stpStaff.Children.Add(addTel);

                txtStaffDescription.Text = "";
                txtStaffEmail.Text = "";
                txtStaffFamily.Text = "";
                txtStaffMobile.Text = "";
                txtStaffName.Text = "";
                txtStaffTell.Text = "";
                txtInternalNumber.Text = "";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Copies the referrer entry fields into a new ucAddReagent row in stpReagentSponsor, then
        /// clears them. There is no empty check, so an all-blank row can be added.
        /// </summary>
        private void btnAddReagentSponsor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ucAddReagent addReagentSponsor = new ucAddReagent(this);
                addReagentSponsor.txtAddress.Text = txtAddressReagentSponsor.Text;
                addReagentSponsor.txtDesc.Text = txtDescriptionReagentSponsor.Text;
                addReagentSponsor.txtFamily.Text = txtFamily.Text;
                addReagentSponsor.txtMobile.Text = txtMobileReagentSponsor.Text;
                addReagentSponsor.txtName.Text = txtName.Text;
                addReagentSponsor.txtPostalCode.Text = txtPostalCodeReagentSpansor.Text;
                addReagentSponsor.txtTell.Text = txtTellReagentSponsor.Text;
                // The row's combo is set by index, so it relies on having the same items in the
                // same order as cmbReagentSponsor.
                addReagentSponsor.cmbReagentSponsor.SelectedIndex = cmbReagentSponsor.SelectedIndex;
                stpReagentSponsor.Children.Add(addReagentSponsor);

                // Only the text boxes are cleared. cmbReagentSponsor keeps its selection for the
                // next entry.
                txtName.Text = "";
                txtFamily.Text = "";
                txtTellReagentSponsor.Text = "";
                txtMobileReagentSponsor.Text = "";
                txtPostalCodeReagentSpansor.Text = "";
                txtAddressReagentSponsor.Text = "";
                txtDescriptionReagentSponsor.Text = "";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

    }

}
