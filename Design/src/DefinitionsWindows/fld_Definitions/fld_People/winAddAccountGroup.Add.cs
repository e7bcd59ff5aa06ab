using System;
using System.Windows;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class winAddAccountGroup
    {
        /// <summary>
        /// The add button: saves the typed account group, keeps its id in idAccGroupSave for the
        /// caller and lists it like the groups already shown. An empty title is not saved.
        /// </summary>
        private void btnAddNewAccountType_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                string title = txtNewAccountGroup.Text.Trim();
                if (title == "")
                {
                    txtNewAccountGroup.Focus();
                    return;
                }
                int id = new InsertEditDeleteCustomer().SaveAcountGroup(new AccountingDataContext.AccountGroup { AccountGroup_Group = title }, null, title);
                if (id > 0)
                {
                    idAccGroupSave = id;
                    ucEditCloseAccountGroup ucgroup = new ucEditCloseAccountGroup(this);
                    ucgroup.lbl.Content = title;
                    ucgroup.lbl.Tag = id;
                    lsbAccountGroup.Items.Add(ucgroup);
                    txtNewAccountGroup.Text = "";
                    txtNewAccountGroup.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
