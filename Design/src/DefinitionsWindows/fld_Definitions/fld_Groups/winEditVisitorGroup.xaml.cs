/*
 * Edits or deletes one visitor group chosen in a ListView owned by the caller. The constructor
 * stores that ListView and fills the name and description boxes from its selected csVisitorGroup
 * item. Saving and deleting each first check a user access code, query through RepositoryService,
 * write through InsertEditVisitor, and log the action with the same code. On success they update
 * or remove the caller's selected item and close the window. Each step reads lsv.SelectedItem
 * again instead of caching it, so the caller's current selection is what every step acts on.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.Classes;
using System.Windows.Media;
using DataBase.SaveToDatabase;
using DataBase;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Repository;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Groups
{
    /// <summary>
    /// Interaction logic for winEditVisitorGroup.xaml
    /// </summary>
    public partial class winEditVisitorGroup : Window
    {
        /// <summary>
        /// Source of the visitor and visitor group rows used for the duplicate, usage and lookup
        /// queries.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// The caller's list: its SelectedItem is the group being edited, and its Items are changed
        /// in place after a save or delete.
        /// </summary>
        private ListView lsv;

        /// <summary>
        /// Language conversion runs after InitializeComponent so the named controls exist. The
        /// field is assigned before Load, because Load reads lsv.
        /// </summary>
        public winEditVisitorGroup( ListView _lsv)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);

            try
            {
               lsv= _lsv;
                Load();
               

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }

        }

        /// <summary>
        /// Copies the font settings from the main window. The selected item's title and description
        /// are copied into the boxes only when it is a csVisitorGroup; any other selection leaves
        /// them empty.
        /// </summary>
        private void Load()
        {
            try
            {
                this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
                this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                if (lsv.SelectedItem is SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup)
                {
                    

                    txtEditName.Text = (lsv.SelectedItem as SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup).VisitorGroupTitle;
                    txtEditDescription.Text = (lsv.SelectedItem as SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup).Description;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }
        public winEditVisitorGroup()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
            Load();
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }



        /// <summary>
        /// Gives an empty or whitespace-only name a red border and restores light gray otherwise.
        /// This is only a visual cue; the save handler checks the name again.
        /// </summary>
        private void txtEditName_LostFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtEditName.Text.Trim() != "")
                {
                    txtEditName.BorderBrush = new SolidColorBrush(Colors.LightGray);
                }
                else
                {
                    txtEditName.BorderBrush = new SolidColorBrush(Colors.Red);
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        /// <summary>
        /// Requires access code 309 and a non-blank name. The duplicate test compares the trimmed
        /// name with the titles of the other groups, skipping this group's own ID. For example,
        /// renaming group 5 to a title held by group 7 is refused, while group 5 keeping its own
        /// title passes.
        /// </summary>
        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {


            try
            {
                if (!DataBase.ClassSettings.CheckAccessUser(309))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                            Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                if (txtEditName.Text.Trim() != "")
                {
                    var RepeatGroupPersons = reposit.GetVisitorGroup().Where(c => c.VisitorGroup_ID != ((lsv.SelectedItem as SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup).visitorGroupIID) && c.VisitorGroup_Group == txtEditName.Text.Trim()).FirstOrDefault();

                    if (RepeatGroupPersons != null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RepeatVisitorEnter", "عنوان گروه ویزیتور تکراری است، لطفاً عنوان دیگری وارد کنید"),
                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                    }


                    var g = reposit.GetVisitorGroup().Where(c => c.VisitorGroup_ID == (lsv.SelectedItem as SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup).visitorGroupIID).FirstOrDefault();

                    if (g != null)
                    {
                        g.VisitorGroup_Group = txtEditName.Text;
                        g.VisitorGroup_Description = txtEditDescription.Text;


                        // A result above zero counts as success, and only then are the log entry,
                        // the message and the list update done.
                        int Result = new InsertEditVisitor().SaveVisitorGroup(g, g.VisitorGroup_ID);
                        if (Result > 0)
                        {
                            // The log records code 309 and the group ID; the remaining arguments
                            // are passed as empty values.
                            new DataBase.ClassSettings().SaveLog(309, g.VisitorGroup_ID, default(decimal?), default(int?), default(DateTime?), default(DateTime?), null);
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.GroupEditedSuccessfully", "گروه با موفقیت ویرایش شد"), "", MessageBoxButton.OK);
                            txtEditDescription.Clear();
                            txtEditName.Clear();
                            (lsv.SelectedItem as SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup).Description = g.VisitorGroup_Description;
                            (lsv.SelectedItem as SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup).visitorGroupIID = g.VisitorGroup_ID;
                            (lsv.SelectedItem as SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup).VisitorGroupTitle = g.VisitorGroup_Group;
                            // The item's properties were set directly on the caller's object, so
                            // Items.Refresh is needed for the ListView to redraw them.
                            lsv.Items.Refresh();
                            this.Close();

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }



        }

        /// <summary>
        /// Requires access code 310 and a Yes confirmation. A group that any visitor still
        /// references through Visitor_Group_ID is not deleted and triggers a warning. Only an
        /// unused group that still exists in the repository is passed to DeleteVisitorGroup.
        /// </summary>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {


                if (!DataBase.ClassSettings.CheckAccessUser(310))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                            Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                if (lsv.SelectedItem is SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup)
                {

                    if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheGroupDeletedSure", "از حذف گروه مطمئن هستید ؟"), Lang.ChangLanguage("General.OK", "تایید"), MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.No)
                        return;
                    var dr = reposit.GetVisitor().Where(c => c.Visitor_Group_ID == (lsv.SelectedItem as SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup).visitorGroupIID).FirstOrDefault();
                    if (dr!=null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.VisitorGroupsCanNotBeRemoved", "گروه ویزیتور انتخاب شده به علت استفاده ، قابل حذف نمی باشد"),
                                    Lang.ChangLanguage("Message.Warning", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        var r = reposit.GetVisitorGroup().Where(c => c.VisitorGroup_ID == (lsv.SelectedItem as SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup).visitorGroupIID).FirstOrDefault();

                        if (r != null)
                        {
                            int Result = new InsertEditVisitor().DeleteVisitorGroup(r.VisitorGroup_ID);
                            if (Result > 0)
                            {
                                // The delete is logged with code 310 and the deleted group's ID,
                                // the same way the edit logs 309.
                                new DataBase.ClassSettings().SaveLog(310, r.VisitorGroup_ID, default(decimal?), default(int?), default(DateTime?), default(DateTime?), null);

                                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.GroupSuccessfullyDeleted", "گروه با موفقیت حذف شد"), "", MessageBoxButton.OK);
                                // Removing the item from lsv.Items keeps the caller's list in step
                                // without a new query. WPF rejects direct changes to Items while
                                // ItemsSource is set, so the caller must have filled the list
                                // through Items.
                                lsv.Items.Remove(lsv.SelectedItem);
                                this.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        private void txtEditName_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the Windows Forms input language to the one for culture ID 1065 each
                // time the name box gains focus.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        /// <summary>
        /// Return is handled by inserting a carriage return at the caret and moving the caret past
        /// it. For example, with the caret at 4 in "abcdef", the text becomes "abcd\ref" and the
        /// caret moves to 5.
        /// </summary>
        private void txtEditDescription_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    var i = txtEditDescription.CaretIndex;
                    txtEditDescription.Text = txtEditDescription.Text.Insert(i, "\r");
                    txtEditDescription.CaretIndex = i + 1;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        /// <summary>
        /// Focusing the name box on load also raises its GotFocus handler, so the input language
        /// switches at once.
        /// </summary>
        private void txtEditName_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtEditName.Focus();
        }

    }
}
