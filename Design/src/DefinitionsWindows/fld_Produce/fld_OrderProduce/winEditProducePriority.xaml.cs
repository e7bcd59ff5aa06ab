/*
 * Window that edits or deletes the priority selected in a caller's ListView. The constructor keeps
 * a reference to that ListView, and Load copies the selected csPriority title and order into the
 * text boxes. Saving checks that no other priority uses the title, writes the changes through
 * SavePriorityProduce, copies the saved values back into the selected item and refreshes the list.
 * Deleting asks for confirmation, deletes by id and removes the item from the list. Both actions
 * close the window only when the database call returns a positive result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Interaction logic for winEditProducePriority.xaml
    /// </summary>
    public partial class winEditProducePriority : Window
    {
        #region Defines

        /// <summary>
        /// The caller's ListView. Its SelectedItem is read again at each step of the edit path, so
        /// each step acts on whatever is selected at that moment.
        /// </summary>
        private ListView lsv;

        /// <summary>
        /// Repository used both for the duplicate-title check and to fetch the record being edited.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();

        /// <summary>
        /// اعمال تغییر زبان
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        #endregion

        #region Constructor
        /// <summary>
        /// سازنده پیش فرض
        /// </summary>
        /// <param name="_lsv">لیست ویژ نمایندگر گروه گزینش شده ای که می خواهیم آن را ویرایش کنیم</param>
        public winEditProducePriority(ListView _lsv)
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Tr = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Tr.ConvertLanguage(this, 2);
            try
            {
                lsv = _lsv;
                Load();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Events
        void Load()
        {
            try
            {
                this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
                this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;

                // When nothing is selected or the selection is not a csPriority, both text boxes
                // stay empty.
                SharedDLL.fld_ControlClass.onDemandClass.csPriority Grp = lsv.SelectedItem as SharedDLL.fld_ControlClass.onDemandClass.csPriority;
                if (Grp != null)
                {
                    txtEditName.Text = (lsv.SelectedItem as SharedDLL.fld_ControlClass.onDemandClass.csPriority).PriorityTitle;
                    // txtEditDescription holds the priority order as text; the edit button parses
                    // it back into an integer.
                    txtEditDescription.Text = (lsv.SelectedItem as SharedDLL.fld_ControlClass.onDemandClass.csPriority).PriorityOrder.ToString();
                }

            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtEditName_LostFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the border colour changes here; the edit button also does nothing when the
                // name is blank.
                if (txtEditName.Text.Trim() != "")
                {
                    txtEditName.BorderBrush = new SolidColorBrush(Colors.LightGray);
                }
                else
                {
                    txtEditName.BorderBrush = new SolidColorBrush(Colors.Red);
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // اگر نام گزوه وارد شده بود به تغیر نام گروه می پردازیم
                if (txtEditName.Text.Trim() != "")
                {
                    // لیست در دیتابیس جهت اطمینان از تغیر نام اولویت
                    var lstPriority = (from t in reposit.GetProducePriority()
                                                  where t.PishProducePriority_ID != (lsv.SelectedItem as SharedDLL.fld_ControlClass.onDemandClass.csPriority).PriorityID
                                       && t.PishProducePriority_Title == txtEditName.Text.Trim()
                                                  select t).FirstOrDefault();
                    // بررسی تکراری نبودن عنوان اولویت
                    if (lstPriority != null)
                    {
                        // Reached when another priority with a different id already has exactly
                        // this trimmed title. The edited item's own current title does not count,
                        // so saving it with the name unchanged passes the check.
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RepeatPriorityEnter", "عنوان اولویت تکراری است، لطفاً عنوان دیگری وارد کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        // لیست در دیتابیس اولویت مورد نظر 
                        var lstPriorityEdit = (from t in reposit.GetProducePriority()
                                               where t.PishProducePriority_ID == (lsv.SelectedItem as SharedDLL.fld_ControlClass.onDemandClass.csPriority).PriorityID
                                               select t).FirstOrDefault();
                        // When no record has the selected id, nothing is saved and the window
                        // stays open.
                        if (lstPriorityEdit != null)
                        {
                            lstPriorityEdit.PishProducePriority_Title = txtEditName.Text;
                            // int.Parse throws on an empty or non-numeric order; the catch logs
                            // the error and SavePriorityProduce is not called.
                            lstPriorityEdit.PishProducePriority_Order = int.Parse(txtEditDescription.Text);
                            // Passes the record and its id, unlike the add window, which passes
                            // null and -1.
                            int Result = new InsertEditDeleteProduce().SavePriorityProduce(lstPriorityEdit, lstPriorityEdit.PishProducePriority_ID, null);
                            if (Result > 0)
                            {
                                //پیام ویرایش گروه
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.GroupEditedSuccessfully", "اولویت با موفقیت ویرایش شد"), "", MessageBoxButton.OK);
                                // The copy-back below reads from the saved record, not from the
                                // text boxes, so clearing them first loses nothing.
                                txtEditDescription.Clear();
                                txtEditName.Clear();
                                (lsv.SelectedItem as SharedDLL.fld_ControlClass.onDemandClass.csPriority).PriorityOrder = lstPriorityEdit.PishProducePriority_Order == null ? 1 : (int)lstPriorityEdit.PishProducePriority_Order;
                                (lsv.SelectedItem as SharedDLL.fld_ControlClass.onDemandClass.csPriority).PriorityID = lstPriorityEdit.PishProducePriority_ID;
                                (lsv.SelectedItem as SharedDLL.fld_ControlClass.onDemandClass.csPriority).PriorityTitle = lstPriorityEdit.PishProducePriority_Title;
                                // Refresh redraws the rows so the new title and order appear in
                                // the caller's list; an order that came back null is shown as 1.
                                lsv.Items.Refresh();
                                this.Close();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unlike the edit path, delete reads the selection once and uses that reference
                // throughout.
                SharedDLL.fld_ControlClass.onDemandClass.csPriority selectedItem = lsv.SelectedItem as SharedDLL.fld_ControlClass.onDemandClass.csPriority;
                if (selectedItem != null)
                {

                    //پیغام حذف گروه
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheGroupDeletedSure", "از حذف اولویت مطمئن هستید ؟"), Lang.ChangLanguage("General.OK", "تایید"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No) { return; }

                    // Reached only after Yes in the confirmation above; the record is deleted by
                    // the selected item's PriorityID.
                    int Result = new InsertEditDeleteProduce().DeletePriorityProduce(selectedItem.PriorityID);
                    if (Result > 0)
                    {
                        // پیام حذف گروه
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.GroupSuccessfullyDeleted", "اولویت با موفقیت حذف شد"), "", MessageBoxButton.OK);
                        // Removes the item from the ListView's Items; when the result is not
                        // positive, the item and the window both stay.
                        lsv.Items.Remove(lsv.SelectedItem);
                        this.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtEditName_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Places the cursor in the name box as soon as it loads.
            this.txtEditName.Focus();
        }


        #endregion
    }

}
