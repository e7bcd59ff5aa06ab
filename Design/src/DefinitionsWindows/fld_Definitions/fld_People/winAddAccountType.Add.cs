using System;
using System.Windows;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class winAddAccountType
    {
        /// <summary>
        /// The add button: saves the typed account type, keeps its id in idAccTypeSave for the
        /// caller and lists it like the types already shown. An empty title is not saved.
        /// </summary>
        private void btnAddNewAccountType_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                string title = txtNewAccountType.Text.Trim();
                if (title == "")
                {
                    txtNewAccountType.Focus();
                    return;
                }
                int id = new InsertEditDeleteCustomer().SaveAcountType(new AccountingDataContext.AccountType { AccountType_Type = title }, null, title);
                if (id > 0)
                {
                    idAccTypeSave = id;
                    ucEditCloseAccountType ucgroup = new ucEditCloseAccountType(this);
                    ucgroup.lbl.Content = title;
                    ucgroup.lbl.Tag = id;
                    lsbAccountType.Items.Add(ucgroup);
                    txtNewAccountType.Text = "";
                    txtNewAccountType.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
