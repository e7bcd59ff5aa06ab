/*
 * Shows one SMS customer group, identified by SMSGroupID, and lets the user replace or remove it.
 * Groups are never physically deleted. Both actions set the Recycle flag, date and user on the
 * active row. Editing also inserts a new group titled from txtGroupName, with one detail row for
 * each customer selected in ucCustomer, all inside a TransactionScope. After either action the
 * optional parent list is refreshed and the TabItem hosting this control is removed from its
 * TabControl.
 */
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucShowSMSGroupAndEdititing.xaml
    /// </summary>
    public partial class ucShowSMSGroupAndEdititing : UserControl
    {
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Both queries match only an active group with this ID. If none matches, FirstOrDefault
        /// gives null, the property set throws, and the shared handler reports it with nothing
        /// saved.
        /// </summary>
        private int SMSGroupID = 0;
        /// <summary>
        /// Optional owner list. When it is null, the refresh is skipped but the tab is still
        /// closed.
        /// </summary>
        ucEditSMSGroup ucEditSMSGroupParent;
        public ucShowSMSGroupAndEdititing()
        {
            InitializeComponent();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Do you want edit this Group", "آیا میخواهید ویرایش انجام شود؟"), Lang.ChangLanguage("Message.Information", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) ==
           MessageBoxResult.Yes)
                {
                    EditSMSGroup();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
      
        void EditSMSGroup()
        {

            try
            {
                // The context comes from the shared factory and is cast with as. It is disposed at
                // the end of the block, after the transaction scope.
                using (AccountingDataContext.AccountingDataContextDataContext contex = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // A Recycle value of null counts as active as well as false.
                    AccountingDataContext.SMSCustomerGroup SmsCGEdit = contex.SMSCustomerGroups.Where(a => a.SMSCustomerGroup_Id == SMSGroupID
                   && (a.SMSCustomerGroup_Recycle == null || a.SMSCustomerGroup_Recycle == false)).FirstOrDefault();
                    using (System.Transactions.TransactionScope Tran = new System.Transactions.TransactionScope())
                    {
                    // The old group is retired and submitted inside the transaction scope, so it
                    // rolls back with the new group if the rest fails.
                    SmsCGEdit.SMSCustomerGroup_Recycle = true;
                    SmsCGEdit.SMSCustomerGroup_RecycleDateSet = DateTime.Now;
                    SmsCGEdit.SMSCustomerGroup_RecycleUSID = SharedDLL.SharedClassStatic.USID;
                    contex.SubmitChanges();
                        AccountingDataContext.SMSCustomerGroup SmsCGInsert = new AccountingDataContext.SMSCustomerGroup();
                        SmsCGInsert.SMSCustomerGroup_Title = txtGroupName.Text;
                        contex.SMSCustomerGroups.InsertOnSubmit(SmsCGInsert);

                        // Only customers whose Select flag is set become members. A customer with
                        // a null Code is stored with code 0.
                        foreach (csCustomer item in ucCustomer.lstAllCustomer.Where(p => p.Select))
                        {

                            AccountingDataContext.SMSCustomerGroupDetail SMSCustomerGroupDetailInsert = new AccountingDataContext.SMSCustomerGroupDetail();
                            // Setting the association is what links each detail to the new group
                            // when the group and details are inserted together on the next submit.
                            SMSCustomerGroupDetailInsert.SMSCustomerGroup = SmsCGInsert;
                            SMSCustomerGroupDetailInsert.SMSCustomerGroupDetail_SMSCustomerGroupId = SmsCGInsert.SMSCustomerGroup_Id;
                            SMSCustomerGroupDetailInsert.SMSCustomerGroupDetail_CustomerCode = item.Code ?? 0;
                            contex.SMSCustomerGroupDetails.InsertOnSubmit(SMSCustomerGroupDetailInsert);
                        }
                        // One submit writes the new group and all its details. Together with the
                        // earlier retire, they commit only when Complete is reached.
                        contex.SubmitChanges();
                        // The tab removal assumes this control sits directly in a TabItem inside a
                        // TabControl. Any other parent throws here, before Complete.
                        if (ucEditSMSGroupParent != null)
                            ucEditSMSGroupParent.Search();
                        ((this.Parent as TabItem).Parent as TabControl).Items.Remove(this.Parent as TabItem);
                        // Completing after the tab is closed means any exception before this point
                        // disposes the scope without committing the retire or the inserts. It is
                        // committed before the message waits on the user.
                        Tran.Complete();
                        Tran.Dispose();

                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SMSGroup was Edited", "ویرایش با موفقیت انجام شد."), Lang.ChangLanguage("Message.Information", "پیام"),
                                           MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        // The log entry is written after the user dismisses the message, outside
                        // the committed work.
                        new DataBase.ClassSettings().SaveLog(919, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The context is opened before the question is asked. Answering No leaves it
                // unused.
                using (AccountingDataContext.AccountingDataContextDataContext contex = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToRemoveThisSMSGroup?", "آیا میخواهید این گروه حذف شود؟") + Lang.ChangLanguage("Message.BeRecorded"), Lang.ChangLanguage("Header.Message", "پیام"),
                                       MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // Deleting runs with no transaction. The single submit below is the whole
                        // change.
                        AccountingDataContext.SMSCustomerGroup SmsCGDelet = contex.SMSCustomerGroups.Where(a => a.SMSCustomerGroup_Id == SMSGroupID
                           && (a.SMSCustomerGroup_Recycle == null || a.SMSCustomerGroup_Recycle == false)).FirstOrDefault();

                        SmsCGDelet.SMSCustomerGroup_Recycle = true;
                        SmsCGDelet.SMSCustomerGroup_RecycleDateSet = DateTime.Now;
                        SmsCGDelet.SMSCustomerGroup_RecycleUSID = SharedDLL.SharedClassStatic.USID;
                        contex.SubmitChanges();
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ThisGroupSuccesfullyRemoved", "این گروه با موفقیت حذف شد."), Lang.ChangLanguage("Message.Information", "پیام"),
                                       MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // The buttons are disabled before the refresh and tab removal, so if
                        // either throws, the control stays open but cannot act on the removed
                        // group again.
                        btnDelete.IsEnabled = false;
                        btnEdit.IsEnabled = false;
                        if (ucEditSMSGroupParent != null)
                            ucEditSMSGroupParent.Search();
                        ((this.Parent as TabItem).Parent as TabControl).Items.Remove(this.Parent as TabItem);
                    }


                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
