/*
 * A WPF user control that lists people from the source at the address passed to its constructor,
 * lets the user tick rows in a DevExpress grid and choose a parent accounting coding, and on save
 * creates one customer per ticked row and then an opening document that holds their balances. Row
 * selection lives in the selectrow1 flag of each Person_Level_0 in the grid's ItemsSource list,
 * which the check, header, select-all and cell handlers all change. The combo and search-control
 * handlers guard the parent choice, and btnSave checks it again before any write. Saving first
 * checks for existing customers, then inserts customers one by one, and finally writes the
 * collected balances in a single call.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using Report;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Begining;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using StandardPayroll;
using StandardPayroll.Class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Design.Classes;
using Person_Level_0 = SharedDLL.fld_ControlClass.fld_Begining.csAsanGroupReadLoad.Person_Level_0;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for UcCustomerListShow.xaml
    /// </summary>
    public partial class UcCustomerListShow : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Used only in btnSave, where GetIsNewCustomer returns a code above 0 when a ticked person
        /// already exists as a customer.
        /// </summary>
        GetBeginingDocument LoadOperation = new GetBeginingDocument();
        /// <summary>
        /// Assigned in the constructor before Load runs, because Load passes it to
        /// GetAllPersonMobList.
        /// </summary>
        string GartevelAddress = "";
        /// <summary>
        /// Public, and filled with each customer ID that btnSave inserts; no code here ever clears
        /// it.
        /// </summary>
        public List<int> lstCustomerID = new List<int>();
        /// <summary>
        /// The ticked rows captured at the start of btnSave, which the insert loop then walks.
        /// </summary>
        private List<Person_Level_0> lstCustomer6 = new List<Person_Level_0>();
        /// <summary>
        /// One opening-document entry per customer saved in btnSave; this field is not reset inside
        /// btnSave.
        /// </summary>
        private List<AccontCoding> lstCustomer = new List<AccontCoding>();
        /// <summary>
        /// The address must be stored before Load is called, since Load reads the field.
        /// </summary>
        public UcCustomerListShow(string _GartevelAddress)
        {
            InitializeComponent();
            GartevelAddress = _GartevelAddress;
            Load();
        }
        /// <summary>
        /// Marks only the grid's selected row as ticked. If no row is selected, the cast gives null
        /// and the exception goes to ClassExceptions.
        /// </summary>
        void updateTotal1()
        {
            try
            {
                (grdAllCustomer.SelectedItem as Person_Level_0).selectrow1 = true;
                grdAllCustomer.UpdateLayout();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clears the tick on the selected row and on rows whose Parent equals its Code. For
        /// example, unticking Code 12 clears 12 and rows with Parent 12, but not rows whose Parent
        /// is 1201. The grid is unbound and then rebound to the same list, so it rereads the
        /// changed flags.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var source = grdAllCustomer.ItemsSource as List<Person_Level_0>;
                (grdAllCustomer.SelectedItem as Person_Level_0).selectrow1 = false;
                long parentselect = (grdAllCustomer.SelectedItem as Person_Level_0).Code;
                foreach (var result in source.Where(w => w.Parent == parentselect || w.Code == parentselect).ToList())
                {
                    result.selectrow1 = false;
                }
                grdAllCustomer.ItemsSource = null;
                grdAllCustomer.ItemsSource = source;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves keyboard focus into the search box of the hosted coding control, so typing goes
        /// straight to the search.
        /// </summary>
        private void cmbAccountingParent_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                ucSimpleParentAccount.txtSearchCoding.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// When the combo holds exactly two items, index 0 plus one real entry, that entry is
        /// selected automatically.
        /// </summary>
        private void cmbAccountingParent_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbSimpleAccountingParent.Items.Count == 2)
                    cmbSimpleAccountingParent.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Space opens or closes the drop-down. While it is open, Space closes it only if the
        /// search box is empty, so a space typed into a non-empty search still reaches the text
        /// box. Setting Handled stops the combo's own Space handling.
        /// </summary>
        private void cmbAccountingParent_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen == true)
                    {
                        if (ucSimpleParentAccount.txtSearchCoding.Text == "")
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
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rejects a coding by its digit count. For example, 123456789012345678 has 18 digits, so
        /// the message is shown, the combo is reset to index 0 and true is returned. 12345678
        /// passes and gives false. The result is also false when an exception is caught.
        /// </summary>
        private bool ControlLastLevel(long parentNUm, object sender)
        {
            bool gotolevel5 = false;
            try
            {
                if (parentNUm.ToString().Length == 18)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CantSelectLevel", "سطح پنجم نمیتواند به عنوان سر گروه انتخاب گردد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    (sender as ComboBox).SelectedIndex = 0;
                    gotolevel5 = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return gotolevel5;
        }

        /// <summary>
        /// Two checks run in turn, and both can show a message. The first warns when nothing is
        /// picked or the picked coding has a null or 0 Parent. The second runs the 18-digit rule. A
        /// null Coding is passed as 0, and its single digit never meets that rule. The result of
        /// ControlLastLevel is not used here, because btnSave checks the same rules again.
        /// </summary>
        private void cmbAccountingParent_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (ucSimpleParentAccount.SelectCoding == null || ucSimpleParentAccount.SelectCoding.Parent == null || ucSimpleParentAccount.SelectCoding.Parent == 0)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AlarmAccountZirGroup", "گروههای حسابداری قابل انتخاب نمی باشند لطفاً از بین زیرگروه آنها انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
                if (ucSimpleParentAccount.SelectCoding != null)
                {
                    ControlLastLevel((ucSimpleParentAccount.SelectCoding.Coding != null ? ucSimpleParentAccount.SelectCoding.Coding.Value : 0), sender);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Ticks only the selected row. Unlike the Unchecked handler, it does not change the row's
        /// children.
        /// </summary>
        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }
        private void Load()
        {
            try
            {
                // csAsanGroupReadLoad is written with its namespace because the same name also
                // exists under the imported SharedDLL.fld_ControlClass.fld_Begining. The grid is
                // cleared before binding, so a list with the same reference is still redrawn.
                List<Person_Level_0> lst = new Design.Classes.csAsanGroupReadLoad().GetAllPersonMobList(GartevelAddress);
                string code = lst.FirstOrDefault().Code.ToString();
                grdAllCustomer.ItemsSource = null;
                grdAllCustomer.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns 0 when no coding is picked, when the picked ID is not positive, or when
        /// csCustomerAutocode throws. Otherwise it returns the code that csCustomerAutocode builds
        /// from the picked parent coding. btnSave calls it once per customer, after the previous
        /// customer has been inserted.
        /// </summary>
        private long CustomerCoding()
        {
            long customercode = 0;
            try
            {
                if (ucSimpleParentAccount.SelectCoding != null && ucSimpleParentAccount.SelectCoding.ID > 0)
                {
                    customercode = new csCustomerAutocode().Customer_Coding(ucSimpleParentAccount.SelectCoding.Coding);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return customercode;
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Index 0 is the hidden empty item. Saving is blocked when that item is shown and no
                // coding has been picked in the search control, or when the picked coding is a
                // top-level group or on the fifth level.
                if ((cmbSimpleAccountingParent.SelectedIndex == 0 && (ucSimpleParentAccount == null || ucSimpleParentAccount.SelectCoding == null || ucSimpleParentAccount.SelectCoding.Coding == null))
                    || (ucSimpleParentAccount != null && ucSimpleParentAccount.SelectCoding != null && (ucSimpleParentAccount.SelectCoding.Parent == null || ucSimpleParentAccount.SelectCoding.Parent == 0 || (ucSimpleParentAccount.SelectCoding.Coding != null && ucSimpleParentAccount.SelectCoding.Coding.Value.ToString().Length == 18))))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectParentAccount", "حتما از قسمت کدینگ حسابداری سرگروه حسابداری را انتخاب کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Only rows whose selectrow1 is true go forward. Rows ticked by any of the
                // handlers count the same.
                lstCustomer6 = (grdAllCustomer.ItemsSource as List<Person_Level_0>).Where(w => w.selectrow1 == true).ToList();
                // The duplicate check covers the whole batch before any insert, so one existing
                // person stops the save with nothing written.
                long code = LoadOperation.GetIsNewCustomer(lstCustomer6);
                if (code > 0)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PersonAlreadySaved", "شخصی با کد " + code + " قبلا ذخیره شده است"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                foreach (Person_Level_0 item in lstCustomer6)
                {
                    // The same picked parent coding is used for every customer in the batch.
                    long? Parent = ucSimpleParentAccount.SelectCoding.Coding;
                    long CodingDefault = CustomerCoding();
                    // The sign of Amount decides the side. A negative value is a debit, and a
                    // positive value is a credit. For example, -2500 gives DeptorAmount 2500, while
                    // +800 gives CreditorAmount 800. Zero gives 0 on both sides. The credit limits
                    // start at 0. Convert.ToInt64 rounds a
                    // fractional amount to a whole number.
                    Customer oCustomer = new Customer()
                    {
                        Customer_CustomerCode = Convert.ToInt64(item.Code),
                        Customer_ParentNum = Convert.ToInt64(item.Parent),
                        Customer_Group_AccountNum = null,
                        Customer_Group_ID = null,
                        Customer_CustomerType_ID = 1,
                        Customer_Acccount_Type = null,
                        Customer_CurrencyUnit_ID = 1,
                        Customer_Address = item.Address,
                        Customer_Credit_ByDocument = 0,
                        Customer_Credit_NoDocument = 0,
                        Customer_Clearing_Duration = null,
                        Customer_ShowRemAcc_FacPrint = false,
                        Customer_AccountStatus_ID = null,
                        Customer_Description = "",
                        Customer_Delivery_Place = "",
                        Customer_Access_Password = "",
                        Customer_Visitor_Id = null,
                        Customer_PostalRegion_ID = null,
                        Customer_Company_ID = null,
                        Customer_National_Code = "",
                        Customer_Name = "",
                        Customer_family = item.FullName,
                        Customer_Nickname = "",
                        Customer_Email = "",
                        Customer_Marital = null,
                        Customer_WebSite = "",
                        Customer_Postal_Code = "",
                        Customer_Duration = null,
                        Customer_Duration_Title = "",
                        Customer_BirthDate = null,
                        Customer_Clearing_Mounth = "",
                        Customer_Clearing_Week = "",
                        Customer_Remained = 0,
                        Customer_Gurantee_Document = "",
                        Customer_Tell = "",
                        Customer_Mobile = item.Mobile,
                        Customer_Fax = "",
                        Customer_USID = DataBase.ClassDataBaseGartevel7.USID,
                        Customer_DateSet = DateTime.Now,
                        Customer_Coding = CodingDefault,
                        Customer_EconomicCode = "",
                        Customer_NationalNumber = "",
                        Customer_RegisterNumber = "",
                        Customer_Recycle = false,
                    };
                    // A result above 0 is the new customer's ID. Any other value shows an error and
                    // ends the loop. Customers saved earlier in the loop get their opening document.
                    int CustomerID = new InsertEditDeleteCustomer().SaveCustomerProfile(oCustomer, null, null, null, null, null, null, null, null, null, CodingDefault, Parent, DateTime.Now, 1, 0, true, SharedDLL.SharedClassStatic.USID, 3, null, null);
                    if (CustomerID > 0)
                    {
                        // The new ID is recorded publicly and stamped onto the row, so the
                        // AccontCoding built next carries it as CustomerID.
                        lstCustomerID.Add(CustomerID);
                        item.CustomerID = CustomerID;
                        AccontCoding obegining = new AccontCoding()
                        {
                            CodingAccont = item.FullName,
                            CustomerID = item.CustomerID,
                            DeptorAmount = item.Amount < 0 ? (decimal)Math.Abs(Convert.ToInt64(item.Amount)) : 0,
                            CreditorAmount = item.Amount > 0 ? (decimal)Math.Abs(Convert.ToInt64(item.Amount)) : 0,
                            Description = "",
                        };
                        lstCustomer.Add(obegining);
                    }
                    else
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SaveCustomerFailed", "ذخیره شخص با کد " + item.Code + " انجام نشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        // On the first failure with nothing collected, the handler returns without
                        // writing an opening document or closing the control.
                        if (lstCustomer.Count == 0)
                            return;
                        break;
                    }

                }
                // With no ticked rows, both lists are empty, so control goes to the else branch.
                if (lstCustomer.Count == 0 && lstCustomer6.Count > 0)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد. مانده اشخاص صفر است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    StaticVariable.mainWindows.closeWin(this, true);
                }
                else
                {
                    // Writes every collected entry in one call. The control closes only when the
                    // call returns true; on false, no message is shown and the control stays open.
                    bool done = new InsertEditDeleteBeginingDocument().SaveBeginingDocumentCustomer(lstCustomer);
                    if (done)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        StaticVariable.mainWindows.closeWin(this, true);
                    }

                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clicking the select column's header flips each row on its own, rather than setting them
        /// all the same way. For example, rows that are ticked, unticked and ticked become
        /// unticked, ticked and unticked. Rebinding the same list makes the grid show the new
        /// flags.
        /// </summary>
        private void TableView_ColumnHeaderClick(object sender, ColumnHeaderClickEventArgs e)
        {
            try
            {
                if (e.Column == colSelect)
                {
                    var result = grdAllCustomer.ItemsSource as List<Person_Level_0>;
                    foreach (Person_Level_0 item in result)
                    {
                        if (item.selectrow1)
                            item.selectrow1 = false;
                        else
                            item.selectrow1 = true;
                    }
                    grdAllCustomer.ItemsSource = null;
                    grdAllCustomer.ItemsSource = result;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Ticks every row in the bound list, whatever its level, then rebinds so the grid redraws.
        /// </summary>
        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            var result = grdAllCustomer.ItemsSource as List<Person_Level_0>;
            foreach (Person_Level_0 item in result)
            {
                   item.selectrow1 = true;
            }
            grdAllCustomer.ItemsSource = null;
            grdAllCustomer.ItemsSource = result;

                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Cascades by code prefix. Every row whose Code text starts with the selected row's Code,
        /// including the row itself, is set to the opposite of the selected row's flag as read when
        /// the event fires. For example, with tCode 12, the rows 12, 1201 and 120105 all change,
        /// and so does 125, because only the text prefix is compared. RefreshData redraws the rows
        /// without rebinding.
        /// </summary>
        private void treeListView13_CellValueChanging(object sender, TreeListCellValueChangedEventArgs e)
        {
            try
            {
                long tCode = (grdAllCustomer.SelectedItem as Person_Level_0).Code;
                bool tselect = (grdAllCustomer.SelectedItem as Person_Level_0).selectrow1;
                var result = grdAllCustomer.ItemsSource as List<Person_Level_0>;
                List<Person_Level_0> select = result.Where(w => w.Code.ToString().StartsWith(tCode.ToString())).ToList();
                if (tselect == false)
                {
                    foreach (Person_Level_0 item in select)
                    {
                        item.selectrow1 = true;
                    }
                }
                else if ((tselect == true))
                {
                    foreach (Person_Level_0 item in select)
                    {
                        item.selectrow1 = false;
                    }
                }
                grdAllCustomer.RefreshData();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
