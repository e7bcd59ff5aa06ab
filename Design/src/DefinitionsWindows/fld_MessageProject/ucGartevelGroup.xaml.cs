/*
 * Saves a new SMS customer group made from a typed title and the customers currently selected in
 * frmCustomer's customer list. The save handler rejects an empty title or one already used by a
 * group that is not recycled. It then inserts the group and one detail row per selected customer
 * in a single SubmitChanges inside a TransactionScope. Afterwards it logs action 917 and clears
 * the title and every selection. The constructor only initializes the component, LoadData only
 * calls UpdateLayout, and most event handlers have empty bodies.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using AccountingDataContext;
using DataBase;
using System.Diagnostics;
using SharedDLL.fld_Control.fld_SearchControl;
using System.Transactions;
using Microsoft.Win32;
using SharedDLL.GartevelMessageBox;
using ReportPayroll;
using System.Data.Linq;
using SharedDLL.TranslateLanguage.Classes;
using System.Data.Linq.SqlClient;
using SharedDLL.DatabaseContext;
using SharedDLL;






namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucGartevelGroup.xaml
    /// </summary>
    public partial class ucGartevelGroup : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        private int? rowCountAll = 0;
        public ucGartevelGroup()
        {
            try
            {
                InitializeComponent();
                Stopwatch sw = new Stopwatch();
                sw.Start();

                sw.Stop();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void LoadData()
        {
            try
            {


                this.UpdateLayout();


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnNewPerson_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If GetContaxta returns some other context type, the as cast gives null and the
                // first query throws. The catch below then reports it.
                using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Only an exactly empty title is rejected; a title made of spaces passes this
                    // check.
                    if (txtGroupName.Text == "")
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.GroupName must be Filled", "عنوان گروه را وارد نمایید."),
                       Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    // Only groups whose Recycle flag is false or null count as duplicates, so a
                    // recycled group's title can be reused.
                    bool checkUnique = Context.SMSCustomerGroups.Where(p => p.SMSCustomerGroup_Recycle == false || p.SMSCustomerGroup_Recycle == null).Any(p => p.SMSCustomerGroup_Title == txtGroupName.Text);
                    if (checkUnique)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.GroupName Must be Uniqe", "عنوان گروه تکراری می باشد."),
                      Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    // The uniqueness query above ran before this scope, so it is not part of the
                    // transaction.
                    using (TransactionScope tranScope = new TransactionScope())
                    {
                        SMSCustomerGroup newItem = new SMSCustomerGroup();
                        newItem.SMSCustomerGroup_Title = txtGroupName.Text;
                        Context.SMSCustomerGroups.InsertOnSubmit(newItem);
                        // Each detail is linked to newItem through the SMSCustomerGroup
                        // association, so LINQ to SQL inserts the group first and fills the key on
                        // submit. newItem.SMSCustomerGroup_Id is not yet assigned at this point. A
                        // customer with a null Code is stored with code 0.
                        foreach (var customer in frmCustomer.lstAllCustomer.Where(p => p.Select))
                        {
                            SMSCustomerGroupDetail newGroupDetail = new SMSCustomerGroupDetail
                            {
                                SMSCustomerGroup = newItem,
                                SMSCustomerGroupDetail_SMSCustomerGroupId = newItem.SMSCustomerGroup_Id,
                                SMSCustomerGroupDetail_CustomerCode = customer.Code??0
                            };
                            Context.SMSCustomerGroupDetails.InsertOnSubmit(newGroupDetail);
                        }

                        // The group and all its details are written in this one call. If it
                        // throws, Complete is never reached and disposing the scope rolls the work
                        // back.
                        Context.SubmitChanges();
                        // Complete only marks the scope as successful; the commit itself happens
                        // when the scope is disposed.
                        tranScope.Complete();
                        // Committed here, before the message waits on the user.
                        tranScope.Dispose();
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.GroupName was Saved", "گروه با موفقیت ذخیره شد."),
                        Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                        // The log is written only after the user dismisses the success message.
                        new ClassSettings().SaveLog(917);
                        txtGroupName.Text = "";
                        // The selections are cleared on the shared customer list so that the next
                        // group starts with no customers selected.
                        var lstCustomer = frmCustomer.lstAllCustomer.Where(a => a.Select == true).ToList();
                        foreach (var item in lstCustomer)
                        {
                            item.Select = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Validation uses early returns, so this catch only sees failures from the
                // context, the transaction, logging or the message box.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }

        private void txtGroupName_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        private void txtGroupName_LostFocus(object sender, RoutedEventArgs e)
        {


        }

        private void rdbNoPeopleSelect_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void rdbNoPeopleSelect_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        private void rdbAllPeople_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void rdbMobPerson_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void lsbGroupGartevel_Loaded(object sender, RoutedEventArgs e)
        {


        }

        private void lsbGroupGartevel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }

        private void lsbGroupGartevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {



        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {


        }
    }

}
