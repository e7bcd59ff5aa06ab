/*
 * Reads the visitor form, writes one Visitor row through a LINQ to SQL data context, and then
 * brings the screen in line with the result. Control runs from the input controls, through a data
 * context that is disposed before any UI follow-up, into the log and message box, and then into
 * the edit or new branch. State is shared through the class's fields: Edit and visitorID select
 * and find the row, ucCustomer.CustomerCode supplies the person, and idVisitorSave carries the
 * saved id out of the context.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Visitor;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucVisitorDefinition
    {
        /// <summary>
        /// Saves the visitor on the screen. A new visitor belongs to the person picked in
        /// cmbPersonName (its name is the person's name) and the form is cleared for the next one;
        /// in edit mode the visitor opened from ucEditVisitor is updated, its row in the list too,
        /// and its tab is closed. 293 is the access id of this screen (checked on opening) and is
        /// the log id of the save.
        /// </summary>
        private void Savein()
        {
            try
            {
                // groupId stays null when the selection is not a ComboBoxItem or has no Tag, so
                // such a choice saves the visitor with no group; a non-numeric Tag makes
                // Convert.ToInt32 throw into the catch below.
                int? groupId = null;
                if (cmbVisitorGroup.SelectedItem is ComboBoxItem && (cmbVisitorGroup.SelectedItem as ComboBoxItem).Tag != null)
                    groupId = Convert.ToInt32((cmbVisitorGroup.SelectedItem as ComboBoxItem).Tag);
                double percent;
                // Empty or unparsable text gives null instead of 0: "12.5" gives 12.5, but "" or
                // "abc" gives null. Parsing uses the current culture.
                double? salesPercent = double.TryParse(txtSalesPercent.Text, out percent) ? percent : (double?)null;

                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Visitor visitor;
                    if (Edit)
                    {
                        // If the row no longer exists, the method returns quietly: nothing is
                        // saved and no message is shown.
                        visitor = db.Visitors.Where(w => w.Visitor_Id == visitorID).FirstOrDefault();
                        if (visitor == null)
                            return;
                    }
                    else
                    {
                        // A missing person or a non-positive id shows the inline error and stops
                        // before any database write.
                        if (ucCustomer.CustomerCode == null || ucCustomer.CustomerCode.Customer_ID <= 0)
                        {
                            txbErrorFillPersonName.Visibility = Visibility.Visible;
                            cmbPersonName.Focus();
                            return;
                        }
                        int customerId = ucCustomer.CustomerCode.Customer_ID;
                        // A row with Visitor_Recycle null counts as active just like false, so
                        // only rows marked true let the same person be added again. Edits skip
                        // this check.
                        if (db.Visitors.Any(w => w.Visitor_CustomerID == customerId && (w.Visitor_Recycle == null || w.Visitor_Recycle == false)))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.RepeatVisitor", "این شخص قبلا به عنوان ویزیتور تعریف شده است"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        visitor = new Visitor()
                        {
                            Visitor_CustomerID = customerId,
                            Visitor_Name = ucCustomer.CustomerCode.Name,
                            Visitor_Family = ucCustomer.CustomerCode.Family,
                            Visitor_Recycle = false
                        };
                        // InsertOnSubmit only queues the row; it is written at SubmitChanges.
                        db.Visitors.InsertOnSubmit(visitor);
                    }
                    // Both branches share these assignments. In edit mode the customer id, name
                    // and family are left as stored.
                    visitor.Visitor_Group_ID = groupId;
                    visitor.Visitor_Tell = txtTell.Text;
                    visitor.Visitor_Mobile = txtMobile.Text;
                    visitor.Visitor_Address = txtAddress.Text;
                    visitor.Visitor_Sales_Percent = salesPercent;
                    visitor.Visitor_Password = txtpassword.Password;
                    visitor.Visitor_ReagentName = txtReagentName.Text;
                    visitor.Visitor_ReagentTell = txtReagentTell.Text;
                    visitor.Visitor_SponsorName = txtSponsorName.Text;
                    visitor.Visitor_SponsorTell = txtSponsorTell.Text;
                    db.SubmitChanges();
                    // This is read after SubmitChanges, so a new row has whatever id the submit
                    // filled in; the log and the list lookup use it after the context is gone.
                    idVisitorSave = visitor.Visitor_Id;
                }

                // Reached only after a successful submit; an exception earlier skips both the log
                // and the message.
                new ClassSettings().SaveLog(293, idVisitorSave);
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), "", MessageBoxButton.OK);
                if (Edit)
                {
                    // The in-memory row is patched rather than reloaded; when lstVisitorr is null,
                    // nothing is updated.
                    csVisitor row = lstVisitorr?.Where(w => w.VisitorID == idVisitorSave).FirstOrDefault();
                    if (row != null)
                    {
                        row.VisitorGroupID = groupId;
                        // A non-null groupId means the check above found a ComboBoxItem, so this
                        // cast holds.
                        row.VisitorGroupName = groupId != null ? (cmbVisitorGroup.SelectedItem as ComboBoxItem).Content.ToString() : null;
                        row.Tell = txtTell.Text;
                        row.Mobile = txtMobile.Text;
                        row.Address = txtAddress.Text;
                        row.SalesPercent = salesPercent;
                        row.VisitorPassword = txtpassword.Password;
                        row.ReagentName = txtReagentName.Text;
                        row.ReagentTell = txtReagentTell.Text;
                        row.SponsorName = txtSponsorName.Text;
                        row.SponsorTell = txtSponsorTell.Text;
                        if (lsvVisitors != null)
                        {
                            // Clearing ItemsSource before setting it again makes the ListView
                            // rebuild its items, so the patched values appear.
                            lsvVisitors.ItemsSource = null;
                            lsvVisitors.ItemsSource = lstVisitorr;
                        }
                    }
                    if (tbcMain != null)
                        csDefinitionSave.CloseTab(tbcMain, TabName);
                }
                else
                {
                    // Replacing the picked person means the next save must pass the person check
                    // with a fresh pick.
                    ucCustomer.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();
                    txbCustomerName.Text = "";
                    cmbPersonName.SelectedIndex = 0;
                    txtTell.Text = "";
                    txtMobile.Text = "";
                    txtAddress.Text = "";
                    txtSalesPercent.Text = "";
                    txtpassword.Password = "";
                    txtReagentName.Text = "";
                    txtReagentTell.Text = "";
                    txtSponsorName.Text = "";
                    txtSponsorTell.Text = "";
                    cmbPersonName.Focus();
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a conversion error or a failed submit, ends here and
                // leaves the form as it was.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
