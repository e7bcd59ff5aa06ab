/*
 * Lets a user maintain product attributes and the values of multi-count attributes, with both
 * lists held in memory and shown in two list views. The constructors load the attributes through
 * LoadOperation. Selecting an attribute of type 0 loads its values into the second list, and
 * double-clicking either list switches its form from add mode to edit mode. The id of the picked
 * record is kept in a text box's Tag, and its old title in the edit button's Tag. Every save, edit
 * or delete first checks the user's access right and asks for confirmation. Only after the
 * database call succeeds does it change the in-memory list and re-bind the list view.
 */
using DataBase;
using DataBase.GetFromDatabase;
using DataBase.SaveToDatabase;
using AccountingDataContext;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.EnumerationClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Design.Classes;
using Key = System.Windows.Input.Key;
using System.Globalization;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for ucDefineAttribute.xaml
    /// </summary>
    public partial class ucDefineAttribute : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Shared loader for attributes and attribute values, and the source of the "in use" checks
        /// that decide whether deleting is allowed.
        /// </summary>
        private ProductOperationSaveAndLoad LoadOperation = new ProductOperationSaveAndLoad();
        /// <summary>
        /// In-memory attribute list bound to lsvAttribute. Additions and deletions change this list
        /// and then re-bind it, so it must stay the same instance that is used as ItemsSource.
        /// </summary>
        List<csAttribute> lstAttribute;
        /// <summary>
        /// Values of the currently selected multi-count attribute. It is filled only by
        /// LoadAttributeValue, so adding a value needs an attribute of type 0 to have been selected
        /// first.
        /// </summary>
        List<csAttributeValue> lstAttValue;
        /// <summary>
        /// Chooses which attribute set is loaded and is stored as Attribute_isDynamic on new
        /// attributes. The id-based constructor leaves it false.
        /// </summary>
        bool Type_Attribute = false;
        /// <summary>
        /// Resolves a translation key to text. The second argument is the fallback text used by
        /// this control.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Opens with the non-dynamic attribute list and preselects the attribute with the given
        /// id. IsAcctionUser is accepted but not read here.
        /// </summary>
        public ucDefineAttribute(int id,bool IsAcctionUser)
        {
            InitializeComponent();
            txtAttributeNumber.Focus();
            LoadAttribute(id);
        }
        /// <summary>
        /// Loads with Type_Attribute fixed to false and, for a non-zero id, selects the matching
        /// attribute. Setting SelectedItem raises SelectionChanged, so the value panel appears as
        /// if the user had clicked that attribute.
        /// </summary>
        void LoadAttribute(int id)
        {
            try
            {
                // The loader is called with false directly, which matches the default of
                // Type_Attribute in this constructor path.
                lstAttribute = LoadOperation.Load_Attributes_Product(false);

                // The list is a plain List that raises no change notifications, so clearing and
                // reassigning ItemsSource is what makes the view re-read it. The same pattern is
                // used after every change below.
                lsvAttribute.ItemsSource = null;
                lsvAttribute.ItemsSource = lstAttribute;

                // If no attribute has this id, FirstOrDefault gives null and the list is left with
                // no selection.
                if (id != 0)
                    lsvAttribute.SelectedItem = lstAttribute.Where(a => a.id == id).FirstOrDefault();
                
                    
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens with either the dynamic or the non-dynamic attribute set, with nothing
        /// preselected.
        /// </summary>
        public ucDefineAttribute(bool _Type_Attribute)
        {
            try
            {
                InitializeComponent();
                txtAttributeNumber.Focus();
                // Must be set before LoadAttribute, which passes it to the loader.
                Type_Attribute = _Type_Attribute;

                LoadAttribute();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Loads the attribute set chosen by Type_Attribute and binds it to the list. Any exception
        /// is passed to the shared handler, so the list may stay empty.
        /// </summary>
        void LoadAttribute()
        {
            try
            {
                // Replaces the list instance, so ItemsSource is re-bound right after.
                lstAttribute = LoadOperation.Load_Attributes_Product(Type_Attribute);

                lsvAttribute.ItemsSource = null;
                lsvAttribute.ItemsSource = lstAttribute;

            }
            catch (Exception ex)
            {
               SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The Add button and the Save keyboard shortcut both go through saveAttribute.
        /// </summary>
        private void btnAdd_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                saveAttribute();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Saves a new attribute built from the title and number boxes. On success it logs the
        /// action, appends a matching csAttribute to the in-memory list and clears the form.
        /// </summary>
        void saveAttribute()
        {
            try
            {
                // Without the Save_DefineAttr right the user only sees a message and nothing is
                // saved.
                if (!ClassSettings.CheckAccessUser((int)enumAccessUser.Save_DefineAttr))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // A blank or whitespace-only title does nothing silently. The number may be empty.
                if (txtAttributeTitle.Text.Trim() != "")
                {
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantAttribute", "آیا می خواهید صفت") + " " + txtAttributeTitle.Text + " " + Lang.ChangLanguage("Message.AddSave", "ذخیره گردد؟ "), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        AccountingDataContext.Attribute at = new AccountingDataContext.Attribute();

                        at.Attribute_Type = 0;
                        at.Attribute_Title = txtAttributeTitle.Text;
                        // A null conversion result becomes 0, so an empty number box stores 0. For
                        // example "2.5" stores 2.5 and "" stores 0.
                        at.Attribute_Number = Design.Classes.ClassConvertor.ConvertTodecimal(txtAttributeNumber.Text) ?? 0;
                        at.Attribute_DateSet = System.DateTime.Now;
                        at.Attribute_USID = ClassDataBaseAsan7.USID;
                        // New attributes inherit the set this control was opened with, so they
                        // belong in the list that is already shown.
                        at.Attribute_isDynamic = Type_Attribute;
                        // The returned value is treated as the new record id. Zero or less means
                        // the save failed, and in that case neither the list nor the form is
                        // touched.
                        int SaveResult = new InsertEditProduct().SaveAttribute(at);
                        if (SaveResult > 0)
                        {
                            new DataBase.ClassSettings().SaveLog((int)enumAccessUser.Save_DefineAttr, SaveResult);

                            // The row is built locally, with the same Type 0 and converted number
                            // as the saved record, instead of reloading from the database. Its id
                            // is the one just returned by the save.
                            lstAttribute.Add(new csAttribute() { id=SaveResult, Title = txtAttributeTitle.Text, Type = 0,
                            TypeDesc = Lang.ChangLanguage("General.MultiCount","چند مقداری"), Number= Design.Classes.ClassConvertor.ConvertTodecimal(txtAttributeNumber.Text)??0 });
                            // Re-binding shows the appended row. The values panel is not refreshed
                            // here.
                            lsvAttribute.ItemsSource = null;
                            lsvAttribute.ItemsSource = lstAttribute;

                            // Clearing both boxes leaves the form ready for the next new
                            // attribute.
                            txtAttributeTitle.Text = "";
                            txtAttributeNumber.Text = "";
                        }


                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Shows the value group for one attribute, puts its name in the header and replaces
        /// lstAttValue with that attribute's values from the database.
        /// </summary>
        void LoadAttributeValue(int idAttribute,string AttrName)
        {
            try
            {
                grpAttributeValue.Visibility = Visibility.Visible;
                lsvAttributeValue.Visibility = Visibility.Visible;
                txbAttr.Text = AttrName;

                // A new list instance replaces the previous attribute's values, so handlers that
                // add to or remove from lstAttValue act on the current attribute only.
                lstAttValue = LoadOperation.Load_Attributes_Value_Product(idAttribute);

                lsvAttributeValue.ItemsSource = null;
                lsvAttributeValue.ItemsSource = lstAttValue;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Any change of selection resets the attribute form to add mode. For a type 0 attribute it
        /// also loads that attribute's values and resets the value form to add mode. For any other
        /// type, or when nothing is selected, it hides the value group.
        /// </summary>
        private void lsvAttribute_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The null check comes first, so the cast is only used when an item exists.
                if (lsvAttribute.SelectedItem != null && (lsvAttribute.SelectedItem as csAttribute).Type == 0)
                //   (lsvAttribute.SelectedItem as csAttribute).Type==0 means multi count
                {
                    LoadAttributeValue((lsvAttribute.SelectedItem as csAttribute).id, (lsvAttribute.SelectedItem as csAttribute).Title);

                    btnDeleteValue.Visibility = Visibility.Collapsed;
                    btnEditValue.Visibility = Visibility.Collapsed;
                    btnAddValue.Visibility = Visibility.Visible;
                    txtAttributeValue.Text = "";
                }
                else
                {
                    // Hiding the group stops value buttons from acting on an attribute that cannot
                    // hold values. lstAttValue keeps the previous contents.
                    grpAttributeValue.Visibility = Visibility.Collapsed;
                    lsvAttributeValue.Visibility = Visibility.Collapsed;
                    txbAttr.Text = "";
                }

                // Clears any edit state left by an earlier double-click, so the buttons never
                // refer to a record other than the selected one.
                btnEdit.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;
                btnAdd.Visibility = Visibility.Visible;
                txtAttributeTitle.Text = "";
                txtAttributeNumber.Text = "";
            }
            catch (Exception ex)
            {
               SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Adds a value to the selected attribute. It needs the Save_DefineValue right, a non-blank
        /// value and a selected attribute, and it asks for confirmation before saving.
        /// </summary>
        private void btnAddValue_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                if (!ClassSettings.CheckAccessUser((int)enumAccessUser.Save_DefineValue))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Without a selected attribute there is no id to attach the value to, so nothing
                // happens.
                if (txtAttributeValue.Text.Trim() != "" && lsvAttribute.SelectedItem != null)
                {
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.WantToContent") + " " + txtAttributeValue.Text + " " + Lang.ChangLanguage("Message.ToAttribute", "آیا میخواهید مقدار برای صفت") + " " + (lsvAttribute.SelectedItem as csAttribute).Title + " " + Lang.ChangLanguage("Message.AddSave", "ذخیره گردد؟"), Lang.ChangLanguage("Header.Message"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        AccountingDataContext.AttributeValue at = new AccountingDataContext.AttributeValue();
                        at.AttributeVlue_StringValue = txtAttributeValue.Text;
                        // Links the value to the attribute that is selected right now, which is
                        // the one whose values are shown.
                        at.AttributeVlue_Attribute_ID = (lsvAttribute.SelectedItem as csAttribute).id;
                        int SaveResult = new InsertEditProduct().SaveAttributeValue(at);
                        if (SaveResult > 0)
                        {
                            // As with attributes, the saved row is appended locally with the
                            // returned id, and no reload is done.
                            lstAttValue.Add(new csAttributeValue() { id = SaveResult, Title = txtAttributeValue.Text, AttrID = (lsvAttribute.SelectedItem as csAttribute).id });


                            lsvAttributeValue.ItemsSource = null;
                            lsvAttributeValue.ItemsSource = lstAttValue;

                            txtAttributeValue.Text = "";
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Puts the double-clicked attribute into edit mode. The buttons switch to Edit and Delete,
        /// the form is filled, and the id is stored in txtAttributeTitle.Tag for the delete
        /// handler.
        /// </summary>
        private void lsvAttribute_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvAttribute.SelectedItem != null)
                {
                    btnAdd.Visibility = Visibility.Collapsed;
                    btnEdit.Visibility = Visibility.Visible;
                    // The old title is kept so the delete confirmation can name it even after the
                    // title box is edited.
                    btnEdit.Tag = (lsvAttribute.SelectedItem as csAttribute).Title;
                    btnDelete.Visibility = Visibility.Visible;
                    // "0.##" drops trailing zeros and keeps at most two decimals. For example 2.50
                    // shows as "2.5", 3 as "3" and 1.234 as "1.23".
                    txtAttributeNumber.Text = (lsvAttribute.SelectedItem as csAttribute).Number.ToString("0.##");
                    txtAttributeTitle.Text = (lsvAttribute.SelectedItem as csAttribute).Title;
                    // Later handlers read the record id from this Tag rather than from the
                    // selection.
                    txtAttributeTitle.Tag = (lsvAttribute.SelectedItem as csAttribute).id;

                    // A true result disables Delete and explains why in the group tooltip. A false
                    // result clears the tooltip again, so an earlier attribute's state does not
                    // carry over.
                    if(LoadOperation.Check_Attributes_Value_Product((lsvAttribute.SelectedItem as csAttribute).id)==true)
                    {
                        grpRegisterAttribute.ToolTip = Lang.ChangLanguage("Message.ErrorDellAtribute", "این صفت دارای مقدار می باشد و یا در معرفی کالا استفاده شده است لذا نوع آن نمی تواند تغییر کند و قابل حذف نیست");
                        btnDelete.IsEnabled = false;
                    }
                    else
                    {
                        grpRegisterAttribute.ToolTip = "";
                        btnDelete.IsEnabled = true;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Context-menu delete for the selected attribute. It checks access, refuses when the
        /// in-use check returns true, then asks for confirmation before deleting.
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lsvAttribute.SelectedItem != null)
                {
                    if (!ClassSettings.CheckAccessUser((int)enumAccessUser.Delete_DefineAttr))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // The same check as the double-click path, run again here because the menu can
                    // be used without entering edit mode first.
                    if(LoadOperation.Check_Attributes_Value_Product((lsvAttribute.SelectedItem as csAttribute).id)==true)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ErrorDellAtribute", "این صفت دارای مقدار می باشد و یا در معرفی کالا استفاده شده است لذا قابل حذف نیست"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantAttribute", "آیا میخواهید صفت") + " " + (lsvAttribute.SelectedItem as csAttribute).Title +" "+ Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // Only a true result changes the UI. On failure the list and the form stay
                        // as they were.
                        bool DeleteResult = new InsertEditProduct().DeleteAttribute((lsvAttribute.SelectedItem as csAttribute).id);
                        if (DeleteResult)
                        {
                            // The log entry uses the same right id that was checked and the
                            // deleted record's id. SelectedItem is still set at this point because
                            // the row is removed only afterwards.
                            new DataBase.ClassSettings().SaveLog((int)enumAccessUser.Delete_DefineAttr, (lsvAttribute.SelectedItem as csAttribute).id);

                            (lsvAttribute.ItemsSource as List<csAttribute>).Remove(lsvAttribute.SelectedItem as csAttribute);

                            // The removal above acts on the ItemsSource list, which is
                            // lstAttribute, so re-binding it shows the row gone.
                            lsvAttribute.ItemsSource = null;
                            lsvAttribute.ItemsSource = lstAttribute;


                            btnEdit.Visibility = Visibility.Collapsed;
                            btnDelete.Visibility = Visibility.Collapsed;
                            btnAdd.Visibility = Visibility.Visible;
                            txtAttributeTitle.Text = "";
                            txtAttributeNumber.Text = "";



                        }
                    }
                }
            }
            catch (Exception ex)
            {
               SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Deletes the attribute in edit mode. The confirmation names the title saved in
        /// btnEdit.Tag, the database delete uses the selected item's id, and the row removed from
        /// the list is found by the id in txtAttributeTitle.Tag.
        /// </summary>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser((int)enumAccessUser.Delete_DefineAttr))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // btnEdit.Tag holds the title captured at double-click time, so the message names
                // the record even if the title box has been changed since.
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantAttribute", "آیا میخواهید صفت") +" "+ btnEdit.Tag + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟")+" ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // This path is reachable only when Delete is visible and enabled, which the
                    // double-click handler allows only after its in-use check returned false.
                    bool DeleteResult = new InsertEditProduct().DeleteAttribute((lsvAttribute.SelectedItem as csAttribute).id);
                    if (DeleteResult)
                    {
                        new DataBase.ClassSettings().SaveLog((int)enumAccessUser.Delete_DefineAttr, (lsvAttribute.SelectedItem as csAttribute).id);

                        (lsvAttribute.ItemsSource as List<csAttribute>).Remove((lsvAttribute.ItemsSource as List<csAttribute>)
                            .Where(w => w.id == Convert.ToInt32(txtAttributeTitle.Tag)).FirstOrDefault());

                        // Re-binding after the removal, then the form goes back to add mode.
                        lsvAttribute.ItemsSource = null;
                        lsvAttribute.ItemsSource = lstAttribute;

                        btnEdit.Visibility = Visibility.Collapsed;
                        btnDelete.Visibility = Visibility.Collapsed;
                        btnAdd.Visibility = Visibility.Visible;
                        txtAttributeTitle.Text = "";
                        txtAttributeNumber.Text = "";



                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Context-menu delete for the selected value. It checks the Delete_AttrValue right,
        /// refuses when the value's in-use check returns true, and asks for confirmation. On
        /// success it removes the row whose id matches the selection.
        /// </summary>
        private void MenuDeleteValue_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lsvAttributeValue.SelectedItem != null)
                {
                    if (!ClassSettings.CheckAccessUser((int)enumAccessUser.Delete_AttrValue))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // A true result from the check on this value's id blocks the delete with an
                    // error message.
                    if(LoadOperation.Check_Attributes_Product((lsvAttributeValue.SelectedItem as csAttributeValue).id)==true)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ErrorDellAtribute", "مقدار صفت در معرفی کالا استفاده شده است و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    // The confirmation names the value's current title taken from the selected
                    // row.
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.WantToContent", "آیا میخواهید مقدار") +" "+ (lsvAttributeValue.SelectedItem as csAttributeValue).Title +" "+ Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        bool DeleteResult = new InsertEditProduct().DeleteAttributeValue((lsvAttributeValue.SelectedItem as csAttributeValue).id);
                        if (DeleteResult)
                        {
                            (lsvAttributeValue.ItemsSource as List<csAttributeValue>).Remove((lsvAttributeValue.ItemsSource as List<csAttributeValue>)
                               .Where(w => w.id == (lsvAttributeValue.SelectedItem as csAttributeValue).id).FirstOrDefault());

                            lsvAttributeValue.ItemsSource = null;
                            lsvAttributeValue.ItemsSource = lstAttValue;

                            btnDeleteValue.Visibility = Visibility.Collapsed;
                            btnEditValue.Visibility = Visibility.Collapsed;
                            btnAddValue.Visibility = Visibility.Visible;
                            txtAttributeValue.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Renames the value being edited. The record id comes from txtAttributeValue.Tag and the
        /// old title for the message from btnEditValue.Tag. On success the matching row's Title is
        /// updated in place and the form goes back to add mode.
        /// </summary>
        private void btnEditValue_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser((int)enumAccessUser.Edit_AttrValue))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                if (txtAttributeValue.Text.Trim() != "")
                {
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.IsThe", "آیا مقدار") +" "+ btnEditValue.Tag+" "+ Lang.ChangLanguage("Message.To", "به")+" "+ txtAttributeValue.Text+" "+ Lang.ChangLanguage("Message.BeChanged", "تغییر یابد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // Convert.ToInt32 on the Tag set by the double-click handler gives the
                        // value's id.
                        bool EditResult = new InsertEditProduct().EditAttributeValue(Convert.ToInt32(txtAttributeValue.Tag), txtAttributeValue.Text);
                        if (EditResult)
                        {
                            (lsvAttributeValue.ItemsSource as List<csAttributeValue>)
                               .Where(w => w.id == Convert.ToInt32(txtAttributeValue.Tag)).FirstOrDefault().Title = txtAttributeValue.Text;

                            // Changing Title on an existing object is not announced to the view,
                            // so re-binding is what shows the new text.
                            lsvAttributeValue.ItemsSource = null;
                            lsvAttributeValue.ItemsSource = lstAttValue;

                            btnEditValue.Visibility = Visibility.Collapsed;
                            btnDeleteValue.Visibility = Visibility.Collapsed;
                            btnAddValue.Visibility = Visibility.Visible;
                            txtAttributeValue.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Deletes the value in edit mode, using the id in txtAttributeValue.Tag for both the
        /// database call and the list removal.
        /// </summary>
        private void btnDeleteValue_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser((int)enumAccessUser.Delete_AttrValue))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.WantToContent", "آیا میخواهید مقدار") +" "+ btnEditValue.Tag+" "+ Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Delete is enabled only when the double-click check returned false for this
                    // same id.
                    bool DeleteResult = new InsertEditProduct().DeleteAttributeValue(Convert.ToInt32(txtAttributeValue.Tag));
                    if (DeleteResult)
                    {
                        (lsvAttributeValue.ItemsSource as List<csAttributeValue>).Remove((lsvAttributeValue.ItemsSource as List<csAttributeValue>)
                           .Where(w => w.id == Convert.ToInt32(txtAttributeValue.Tag)).FirstOrDefault());

                        lsvAttributeValue.ItemsSource = null;
                        lsvAttributeValue.ItemsSource = lstAttValue;

                        btnDeleteValue.Visibility = Visibility.Collapsed;
                        btnEditValue.Visibility = Visibility.Collapsed;
                        btnAddValue.Visibility = Visibility.Visible;
                        txtAttributeValue.Text = "";
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Puts the double-clicked value into edit mode, storing its old title in btnEditValue.Tag
        /// and its id in txtAttributeValue.Tag, and enables Delete only if the in-use check returns
        /// false.
        /// </summary>
        private void lsvAttributeValue_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvAttributeValue.SelectedItem != null)
                {
                    btnAddValue.Visibility = Visibility.Collapsed;
                    btnEditValue.Visibility = Visibility.Visible;
                    // Kept for the rename and delete confirmations, which show the title as it was
                    // before editing.
                    btnEditValue.Tag = (lsvAttributeValue.SelectedItem as csAttributeValue).Title;
                    btnDeleteValue.Visibility = Visibility.Visible;
                    txtAttributeValue.Text = (lsvAttributeValue.SelectedItem as csAttributeValue).Title;
                    txtAttributeValue.Tag = (lsvAttributeValue.SelectedItem as csAttributeValue).id;

                    // The tooltip and the enabled state are set in both branches, so every
                    // double-click replaces the previous value's state.
                    if (LoadOperation.Check_Attributes_Product((lsvAttributeValue.SelectedItem as csAttributeValue).id) == true)
                    {
                        grpAttributeValue.ToolTip = Lang.ChangLanguage("Message.ErrorDellAtribute", "مقدار صفت در معرفی کالا استفاده شده است و قابل حذف نمی باشد");
                        btnDeleteValue.IsEnabled = false;
                    }
                    else
                    {
                        grpAttributeValue.ToolTip = "";
                        btnDeleteValue.IsEnabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Limits the number box to digits and one decimal separator. Any of "/", "," or "." is
        /// turned into the current culture's separator. For example, with separator ".", typing ","
        /// after "12" gives "12.", while typing "." in an empty box or after "1.5" is ignored.
        /// </summary>
        private void txtAttributeNumber_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int number;
                string DecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                // Spaces are blocked. No return follows, but a single space also fails the int
                // parse below and stays handled.
                if (e.Text == " ")
                {
                    e.Handled = true;
                }
                // A separator is refused when the text already contains one, or when the box is
                // empty or only whitespace, so the value cannot start with a separator.
                if ((e.Text == "/" || e.Text == "," || e.Text == ".") && (((sender as System.Windows.Controls.TextBox).Text != "" && (sender as System.Windows.Controls.TextBox).Text.Contains(DecimalSeparator)) || (sender as System.Windows.Controls.TextBox).Text.Trim() == ""))
                {
                    e.Handled = true;
                    return;
                }
                // The separator is appended at the end of the text, not at the caret, and the
                // typed character itself is suppressed so it is not inserted as well.
                if (e.Text == "/" || e.Text == "," || e.Text == ".")
                {
                    (sender as System.Windows.Controls.TextBox).Text += DecimalSeparator;
                    e.Handled = true;
                }
                else
                {
                    // Anything that does not parse as an int is blocked, which covers letters and
                    // signs such as "-". For example "7" passes and "a" is rejected.
                    if (!int.TryParse(e.Text, out number))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
               SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter moves focus to the title box. Any key other than the arrow keys and Home puts the
        /// caret back at the end of the text, which keeps the caret after a separator appended by
        /// the preview handler.
        /// </summary>
        private void txtAttributeNumber_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtAttributeTitle.Focus();
            }
            else if (e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.Up && e.Key != Key.Down && e.Key != Key.Home)
                (sender as System.Windows.Controls.TextBox).Select((sender as System.Windows.Controls.TextBox).Text.Length, 0);
        }

        /// <summary>
        /// Maps a key to a shared shortcut operation. Save runs the same path as the Add button.
        /// SaveSecondary adds a value only while the value form is in add mode.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey is called first because the switch then reads the operation it stores in
                // KeyboardShortcut.KeyOperation.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Save:
                        saveAttribute();
                        break;
                    // While a value is being edited btnAddValue is collapsed, so this shortcut
                    // cannot add a duplicate of the value being edited.
                    case KeyOperationM.SaveSecondary:
                        if (this.btnAddValue.Visibility == Visibility.Visible)
                        btnAddValue_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex )
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtAttributeTitle_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
