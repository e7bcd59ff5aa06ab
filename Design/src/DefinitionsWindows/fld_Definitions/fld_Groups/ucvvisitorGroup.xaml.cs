/*
 * Manages visitor groups. The constructor loads every group from the repository into a list view
 * and a parallel list. Save checks the user's access, rejects a blank or duplicate name, inserts
 * the group, logs the insert and appends the new row to the view. Double-clicking the view opens a
 * modal edit window that receives the list view itself. Pressing Enter in the name box moves focus
 * to the description, and pressing Enter in the description inserts a carriage return at the
 * caret.
 */
using AccountingDataContext;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Groups
{
    public partial class ucvvisitorGroup : UserControl
    {
        #region Declaration

        /// <summary>
        /// Rows that were added to the list view; the constructor and Save append to it together
        /// with the view.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup> lstAllGroup = new List<SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup>();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Id of the group last inserted by Save.
        /// </summary>
        public int idLastSave { get; set; }
        #endregion

        #region Ctore
        public ucvvisitorGroup()
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage _cl = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            _cl.ConvertLanguage(this);
            FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                // Groups appear in the order the repository returns them; no sorting is applied.
                var lstGroupVisitor = reposit.GetVisitorGroup().ToList();
                // The name box starts with a red border because it is empty; LostFocus turns it
                // light gray once it holds a name.
                txtVisitorGroupName.BorderBrush = new SolidColorBrush(Colors.Red);
                SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup _cls;
                foreach (var item in lstGroupVisitor)
                {
                    _cls = new SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup();
                    _cls.visitorGroupIID = item.VisitorGroup_ID;
                    _cls.VisitorGroupTitle = item.VisitorGroup_Group;
                    _cls.Description = item.VisitorGroup_Description;

                    lstAllGroup.Add(_cls);
                    this.lsvVisitor.Items.Add(_cls);
                }

            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns true when any repository group has exactly this name, compared with == and
        /// without trimming. If the repository throws, the exception is reported and false is
        /// returned.
        /// </summary>
        private bool CheckVisitorgroupuplicate(string GroupTitle)
        {
            bool CheckDuplicate = false;
            try
            {
                var Check = reposit.GetVisitorGroup().Where(c => c.VisitorGroup_Group == GroupTitle).FirstOrDefault();
                CheckDuplicate = Check != null ? true : false;
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return CheckDuplicate;
        }
        #endregion

        #region Event
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Access is checked with code 308, the same code that SaveLog receives below.
                // Denied users get a message, and the handler returns before any input is checked.
                if (DataBase.ClassSettings.CheckAccessUser(308) == false)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                        Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // A blank name makes Save do nothing; the description may be empty.
                if (txtVisitorGroupName.Text.Trim() != "")
                {
                    SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup _cls = new SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup();
                    if (CheckVisitorgroupuplicate(txtVisitorGroupName.Text) == false)
                    {
                        AccountingDataContext.VisitorGroup _vsGroup = new AccountingDataContext.VisitorGroup();
                        _vsGroup.VisitorGroup_Group = txtVisitorGroupName.Text;
                        _vsGroup.VisitorGroup_Description = txtDescriptionVisitorGroup.Text;
                        // A positive result is the new group's id. Any other result leaves the
                        // fields and the view unchanged and shows no message.
                        int result = new DataBase.SaveToDatabase.InsertEditVisitor().SaveVisitorGroup(_vsGroup);
                        if (result > 0)
                        {
                            idLastSave = result;

                            _cls = new SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup();
                            _cls.visitorGroupIID = result;
                            _cls.VisitorGroupTitle = txtVisitorGroupName.Text;
                            _cls.Description = txtDescriptionVisitorGroup.Text;

                            // The insert is logged under the access code together with the new id.
                            new DataBase.ClassSettings().SaveLog(308, result);
                            lstAllGroup.Add(_cls);
                            lsvVisitor.Items.Add(_cls);
                            lsvVisitor.Items.Refresh();

                            txtDescriptionVisitorGroup.Clear();
                            txtVisitorGroupName.Clear();
                        }
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DuplicateVisitorGroups", "گروه ویزیتور تکراری است"), "", MessageBoxButton.OK);
                        // On a duplicate name, both fields are cleared.
                        txtVisitorGroupName.Clear();
                        txtDescriptionVisitorGroup.Clear();
                    }

                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtNameGroupVisitore_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the keyboard input language to the culture with LCID 1065 while the
                // name box has focus.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));
            }
            catch (System.Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtDescriptionVisitorGroup_KeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Setting Text resets the caret, so its position is saved first and restored
                    // just past the inserted character. For example, with the caret at 5 in
                    // "HelloWorld", the text becomes "Hello\rWorld" and the caret moves to 6.
                    int caretPos = txtDescriptionVisitorGroup.CaretIndex;

                    txtDescriptionVisitorGroup.Text =
                        txtDescriptionVisitorGroup.Text.Insert(caretPos, "\r");

                    txtDescriptionVisitorGroup.CaretIndex = caretPos + 1;
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtVisitorGroupName_LostFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A whitespace-only name counts as blank and keeps the red border.
                if (txtVisitorGroupName.Text.Trim() != "")
                {
                    txtVisitorGroupName.BorderBrush = new SolidColorBrush(Colors.LightGray);
                }
                else
                {
                    txtVisitorGroupName.BorderBrush = new SolidColorBrush(Colors.Red);
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvVisitor_MouseDoubleClick_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // The edit window is given the whole list view rather than a chosen row, and no
                // selection check is made here. ShowDialog blocks until the window closes.
                winEditVisitorGroup win = new winEditVisitorGroup(lsvVisitor);
                win.ShowDialog();

            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Gives the name box keyboard focus as soon as it is loaded.
        /// </summary>
        private void txtVisitorGroupName_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).Focus();
        }

        private void txtVisitorGroupName_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The Enter key is not marked handled; the handler only moves focus to the description
            // box.
            if (e.Key == Key.Return)
                txtDescriptionVisitorGroup.Focus();
        }
        #endregion
    }
}
