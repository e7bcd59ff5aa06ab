/*
 * Validates the typed title, asks CheckCustomerGroupDuplicate whether it is taken, then saves a
 * CustomerGroup through SaveCustomerGroup. On success it appends a row control to lsbCustomerGroup
 * and resets both inputs. The duplicate check and the save share one InsertEditDeleteCustomer
 * instance.
 */
using System;
using System.Windows;
using AccountingDataContext;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class winAddCustomerGroup
    {
        /// <summary>
        /// The add button: saves the typed group with its description, keeps its id in
        /// idGroupSave for the caller and lists it like the groups already shown. An empty title
        /// is not saved, and a title already in use is refused.
        /// </summary>
        private void btnAddNewCustomerGroup_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from the checks or the save is passed to ClassExceptions.exeption, so
            // the click handler itself does not throw.
            try
            {
                string title = txtNewCustomerGroupTitle.Text.Trim();
                // The test is on the trimmed text, so a title of only spaces counts as empty and
                // focus returns to the title box.
                if (title == "")
                {
                    txtNewCustomerGroupTitle.Focus();
                    return;
                }
                InsertEditDeleteCustomer operation = new InsertEditDeleteCustomer();
                // This runs before anything is built; a true result shows the
                // Message.RepeatedTitle warning and stops, so nothing is written.
                if (operation.CheckCustomerGroupDuplicate(title))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RepeatedTitle", "این عنوان قبلا ثبت شده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    txtNewCustomerGroupTitle.Focus();
                    return;
                }
                // Recycle false marks the new group as live; both title and description are stored
                // trimmed.
                CustomerGroup group = new CustomerGroup
                {
                    CustomerGroup_Title = title,
                    CustomerGroup_Description = txtNewCustomerGroupDescription.Text.Trim(),
                    CustomerGroup_Recycle = false
                };
                // Only an id above zero counts as success; any other result leaves the screen and
                // inputs as they were, so the user can try again.
                int id = operation.SaveCustomerGroup(group, null, null, null);
                if (id > 0)
                {
                    idGroupSave = id;
                    ucEditCloseCustomerGroup x = new ucEditCloseCustomerGroup(this);
                    x.lbl.Content = group.CustomerGroup_Title;
                    // The row shows the title, holds the description as its ToolTip and the new id
                    // in its Tag.
                    x.lbl.ToolTip = group.CustomerGroup_Description;
                    x.lbl.Tag = id;
                    lsbCustomerGroup.Items.Add(x);
                    // The boxes are cleared only after a successful save, ready for the next
                    // group.
                    txtNewCustomerGroupTitle.Text = "";
                    txtNewCustomerGroupDescription.Text = "";
                    txtNewCustomerGroupTitle.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
