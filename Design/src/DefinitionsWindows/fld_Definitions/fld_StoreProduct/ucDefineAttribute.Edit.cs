/*
 * Edits one existing attribute in place. After the access and input checks it finds the matching
 * csAttribute in the list bound to lsvAttribute and asks for confirmation. It then calls
 * InsertEditProduct.EditAttribute, and on success updates that same object, rebinds the list and
 * returns the form to add mode. The Tags set by the double click carry the attribute id and the
 * old title into this handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DataBase;
using DataBase.SaveToDatabase;
using SharedDLL.EnumerationClass;
using SharedDLL.fld_ControlClass.fld_Attribute;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class ucDefineAttribute
    {
        /// <summary>
        /// Saves the new title and number of the attribute chosen by the double click (its id in
        /// txtAttributeTitle.Tag, its old title in btnEdit.Tag), as btnEditValue_Click_1 does for a
        /// value; the attribute keeps its type. Editing needs the right to define attributes.
        /// </summary>
        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The same right is used later as the log type.
                if (!ClassSettings.CheckAccessUser((int)enumAccessUser.Save_DefineAttr))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // A blank title, or a null Tag meaning no attribute was chosen, ends the click
                // silently.
                if (txtAttributeTitle.Text.Trim() == "" || txtAttributeTitle.Tag == null)
                    return;
                int idAttribute = Convert.ToInt32(txtAttributeTitle.Tag);
                // The row comes from the bound list so its Type can be passed unchanged and its
                // fields updated after the save; if ItemsSource is not a List<csAttribute> or
                // holds no such id, nothing happens.
                csAttribute row = (lsvAttribute.ItemsSource as List<csAttribute>)?.Where(w => w.id == idAttribute).FirstOrDefault();
                if (row == null)
                    return;
                // The question shows the old title from btnEdit.Tag and the new title; any answer
                // but Yes cancels.
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantAttribute", "آیا میخواهید صفت") + " " + btnEdit.Tag + " " + Lang.ChangLanguage("Message.To", "به") + " " + txtAttributeTitle.Text + " " + Lang.ChangLanguage("Message.BeChanged", "تغییر یابد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;
                // When ConvertTodecimal yields null, 0 is saved as the number.
                decimal number = Design.Classes.ClassConvertor.ConvertTodecimal(txtAttributeNumber.Text) ?? 0;
                // The list and the form change only when EditAttribute reports success.
                if (new InsertEditProduct().EditAttribute(idAttribute, txtAttributeTitle.Text, row.Type, number))
                {
                    new DataBase.ClassSettings().SaveLog((int)enumAccessUser.Save_DefineAttr, idAttribute);
                    row.Title = txtAttributeTitle.Text;
                    row.Number = number;
                    // Setting ItemsSource to null and then to lstAttribute forces the list view to
                    // show the changed row.
                    lsvAttribute.ItemsSource = null;
                    lsvAttribute.ItemsSource = lstAttribute;

                    // Hiding edit and delete and showing add puts the form back in add mode, and
                    // both inputs are then cleared.
                    btnEdit.Visibility = Visibility.Collapsed;
                    btnDelete.Visibility = Visibility.Collapsed;
                    btnAdd.Visibility = Visibility.Visible;
                    txtAttributeTitle.Text = "";
                    txtAttributeNumber.Text = "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
