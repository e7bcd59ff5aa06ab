/*
 * Builds a form for adding production priorities. The constructor loads every stored priority from
 * the repository into both a backing list and the list view. The save button validates the typed
 * title and order, inserts the record, and appends the new entry to both collections. Pressing
 * Return in the title box moves to the order box, and Return there runs the same save handler, so
 * the form can be filled from the keyboard. Double-clicking the list opens a separate editing
 * dialog that is given the list view itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL;
using AccountingDataContext;
using System.Linq.Expressions;
using DataBase;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using System.Windows.Forms;

namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Interaction logic for ucAddPriorityProduce.xaml
    /// </summary>
    public partial class ucAddPriorityProduce : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// ذخیره کردن شناسه اولویت جدید
        /// </summary>
        public int idLastSave { get; set; }
        /// <summary>
        /// Kept in step with lsvPriority.Items: every item this class adds goes to both.
        /// </summary>
        List<csPriority> lstAllGroup = new List<csPriority>();
        RepositoryService reposit = new RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public ucAddPriorityProduce()
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage lLanguageManage = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            // Translates the control's texts first, then copies the main window's font settings
            // onto the control.
            lLanguageManage.ConvertLanguage(this, 2);
            this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                List<PishProducePriority> lLstgroup = reposit.GetProducePriority().ToList();
                // The red border is set once the priority query has returned, before any input,
                // and nothing in this class changes it back.
                txtPriority.BorderBrush = new SolidColorBrush(Colors.Red);
                foreach (PishProducePriority lgroup in lLstgroup)
                {
                    csPriority NewItem = new csPriority()
                    {
                        PriorityID = lgroup.PishProducePriority_ID,
                        PriorityTitle = lgroup.PishProducePriority_Title,
                        PriorityOrder = lgroup.PishProducePriority_Order??1
                    };
                    lstAllGroup.Add(NewItem);
                    lsvPriority.Items.Add(NewItem);
                }
            }
            catch (Exception ex)
            {
                // A load failure is only reported, so the form stays open with whatever items were
                // added before the exception.
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// برای بررسی تکراری نبودن عنوان اولویت جدید
        /// </summary>
        private bool CheckPrioritygroupuplicate(string GroupTitle)
        {
            bool lBln = false;
            try
            {
                // Queries the database on each call rather than lstAllGroup, so titles added from
                // elsewhere are also found; the match is exact equality on the text as given.
                var result = reposit.GetProducePriority().Where(c => c.PishProducePriority_Title == GroupTitle).FirstOrDefault();
                lBln = result != null ? true : false;
            }
            catch (Exception ex)
            {
                // If the query throws, false is returned, so the title is treated as not a
                // duplicate.
                ClassExceptions.exeption(ex);
            }
            return lBln;
        }

        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Access is checked before any validation, so a user without the right only ever
                // sees the access message.
                if (!ClassSettings.CheckAccessUser((int)EnumAccess.frmPriority_Production, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // A blank or whitespace-only title does nothing and shows no message.
                if (txtPriority.Text.Trim() != "")
                {
                    int OdrPriority;
                    csPriority leSelectedGroup = new csPriority();
                    if (CheckPrioritygroupuplicate(txtPriority.Text) == false)
                    {

                        // TryParse leaves OdrPriority at 0 when the text isn't an integer, so
                        // "abc", "0" and "-3" all reach the warning below, while "5" passes with
                        // order 5.
                        Int32.TryParse(txtOrderPriority.Text.ToString(), out OdrPriority);
                        if (OdrPriority <= 0)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show("ترتیب الویت را وارد نمایید.", "هشدار", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }

                        PishProducePriority leNewPriority = new PishProducePriority();
                        leNewPriority.PishProducePriority_Title = txtPriority.Text;
                        leNewPriority.PishProducePriority_Order = OdrPriority;
                        // The second argument is null here, while the edit control passes an
                        // existing priority id in that position. Only a positive returned id is
                        // treated as a successful insert; any other result leaves both fields
                        // filled and shows nothing.
                        int idNewePriority = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce().SavePriorityProduce(leNewPriority, null, leNewPriority.PishProducePriority_Title);
                        if (idNewePriority > 0)
                        {
                            // Exposes the new id to whatever hosts this control.
                            idLastSave = idNewePriority;
                            leSelectedGroup = new csPriority();
                            leSelectedGroup.PriorityID = idNewePriority;
                            leSelectedGroup.PriorityTitle = txtPriority.Text;
                            leSelectedGroup.PriorityOrder = OdrPriority;
                            new ClassSettings().SaveLog((int)enuSaveType.insert, idNewePriority);
                            lstAllGroup.Add(leSelectedGroup);
                            lsvPriority.Items.Add(leSelectedGroup);
                            // The fields are then cleared and focus returns to the title, so the
                            // next priority can be typed at once.
                            lsvPriority.Items.Refresh();
                            txtOrderPriority.Clear();
                            txtPriority.Clear();
                            txtPriority.Focus();
                        }
                    }
                    else
                    {
                        // On a duplicate title both fields are emptied, so the order must be
                        // entered again.
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DuplicatePriority", "عنوان اولویت تکراری است"), "", MessageBoxButton.OK);
                        txtPriority.Clear();
                        txtOrderPriority.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void txtPriority_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the Windows input language to the one for culture id 1065 each time the
                // title box gains focus; if that culture or layout can't be resolved, the
                // exception is only reported.
                InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void lsvPriority_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // ShowDialog blocks until the edit window closes. The dialog receives the list
                // view itself, not lstAllGroup.
                winEditProducePriority win = new winEditProducePriority(lsvPriority);
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        private void txtPriority_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as System.Windows.Controls.TextBox).Focus();
        }

        private void txtPriority_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                txtOrderPriority.Focus();
        }

        private void txtOrderPriority_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Passing a null sender and null arguments works because the save handler reads
            // neither.
            if (e.Key == Key.Return)
                btnSave_Click_1(null, null);
        }
    }
}
