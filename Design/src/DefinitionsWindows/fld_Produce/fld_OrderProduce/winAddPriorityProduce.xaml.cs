/*
 * Window for adding a new production priority and showing the priorities already defined. Each
 * constructor sets fonts and translates the window, then AllProducePriority fills the list box
 * with one ucEditClosePriorityProduce per priority. Those rows come from a list of
 * PishProducePriority records when one is given, otherwise from combo box items. The add button
 * checks the typed title against the database, inserts it, appends it to the list box, stores the
 * new id in idAccPrioritySave for the caller, and closes. Errors in any step are logged by the
 * shared handler rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Interaction logic for winAddPriorityProduce.xaml
    /// </summary>
    public partial class winAddPriorityProduce : Window
    {

        #region Declaration
        /// <summary>
        /// ذخیره اولویت جدید
        /// </summary>
        public int idAccPrioritySave { get; set; }

        /// <summary>
        /// Combo box items passed by the third constructor; entries whose Tag is -1 are left out of
        /// the list box.
        /// </summary>
        List<ComboBoxItem> lstProducePriority = new List<ComboBoxItem>();
        /// <summary>
        /// Records passed by the second constructor; when this list has any entries it is used
        /// instead of lstProducePriority.
        /// </summary>
        private List<AccountingDataContext.PishProducePriority> lstAllProducePriority = new List<AccountingDataContext.PishProducePriority>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        #endregion

        #region New
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public winAddPriorityProduce()
        {
            // Fonts follow the main window so this dialog matches the rest of the application.
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Tr = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Tr.ConvertLanguage(this, 2);
            try
            {
                // Both lists are still empty here, so AllProducePriority adds nothing and the list
                // box starts empty.
                AllProducePriority();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

            /// <summary>
        /// سازنده کلاس با ارسال لیست انواع اولویت تولید داخل تولید
        /// </summary>
        /// <param name="_lstAllProducePriority">لیست تمام اولویت های تولید تعریف شده در تولید</param>
        public winAddPriorityProduce(List<AccountingDataContext.PishProducePriority> _lstAllProducePriority)
        {
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Tr = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Tr.ConvertLanguage(this, 2);
            try
            {
                lstAllProducePriority = _lstAllProducePriority;
                AllProducePriority();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// نمایش اولویت های تولید در لیست
        /// </summary>
        void AllProducePriority()
        {
      
            try
            {
                // For example, if the second constructor passed three records, three row controls
                // are added and lstProducePriority is never read.
                if (lstAllProducePriority.Count > 0)
                {
                    foreach (AccountingDataContext.PishProducePriority item in lstAllProducePriority)
                    {
                        ucEditClosePriorityProduce Uc = new ucEditClosePriorityProduce(this);
                        // Each row keeps the title in its label's Content and the priority id in
                        // the label's Tag.
                        Uc.lbl.Content = item.PishProducePriority_Title;
                        Uc.lbl.Tag = item.PishProducePriority_ID;

                        lsbPriorityProduce.Items.Add(Uc);
                    }
                }
                else if (lstProducePriority != null)
                {
                    // Tags are parsed as integers. A tag that is null or not numeric throws inside
                    // ToList, before the loop runs, so the catch below logs it and no combo item
                    // is added.
                    var list = (from w in lstProducePriority
                                where int.Parse(w.Tag.ToString()) != -1
                                select w).ToList();
                    foreach (ComboBoxItem item in list)
                    {
                        ucEditClosePriorityProduce Uc = new ucEditClosePriorityProduce(this);

                        Uc.lbl.Content = item.Content;
                        // Same layout as the record branch: title in Content, id in Tag.
                        Uc.lbl.Tag = item.Tag;
                        lsbPriorityProduce.Items.Add(Uc);
                    }
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public winAddPriorityProduce(List<ComboBoxItem> _lst)
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Tr = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Tr.ConvertLanguage(this, 2);
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                lstProducePriority = _lst;
                AllProducePriority();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Event

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
        private void txtNewPriorityProduce_Loaded_1(object sender, RoutedEventArgs e)
        {
            this.txtNewPriorityProduce.Focus();
        }

        private void txtNewPriorityProduce_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the keyboard input language to the culture with LCID 1065 each time the
                // box gets focus; if that fails, the error is logged and typing continues in the
                // current layout.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAddNewPriorityProduce_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A blank or whitespace-only title only turns the border red; nothing is saved.
                if (txtNewPriorityProduce.Text.Trim() == "")
                {
                    txtNewPriorityProduce.BorderBrush = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    // بررسی تکرار نبودن عنوان اولویت
                    AccountingDataContext.AccountingDataContextDataContext _db = new AccountingDataContext.AccountingDataContextDataContext();
                    // Looks up the trimmed title in the database. Any returned row means the title
                    // is already in use, and the repeat warning below is shown instead of saving.
                    DataTable dtbl = _db.ViewMixProduceGetPriorityProdyce(txtNewPriorityProduce.Text.Trim());
                    if (dtbl.Rows.Count == 0)
                    {

                        // Called with no entity and id -1, whereas the edit window passes the
                        // existing record and its id; the rest of this branch depends on the id
                        // this call returns.
                        int id = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce().SavePriorityProduce(null, int.Parse("-1"), txtNewPriorityProduce.Text.Trim());
                        // Stored before the check, so a caller reading idAccPrioritySave after the
                        // window closes sees either the new id or the non-positive value returned
                        // when nothing was saved.
                        idAccPrioritySave = id;
                        // When the returned id is not positive, the window stays open and shows no
                        // message.
                        if (id > 0)
                        {
                            // Reads the new record back from the repository by id, so the row
                            // shows the stored title and id.
                            AccountingDataContext.PishProducePriority lstAccGrp = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetProducePriority().Where(t => t.PishProducePriority_ID == id).FirstOrDefault();

                            ucEditClosePriorityProduce Uc = new ucEditClosePriorityProduce(this);
                            Uc.lbl.Content = lstAccGrp.PishProducePriority_Title;
                            Uc.lbl.Tag = lstAccGrp.PishProducePriority_ID;

                            SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SavePriority", "اولویت با موفقیت ذخیره شد"), Lang.ChangLanguage("General.OK", "تایید"), MessageBoxButton.OK);

                            // The row is added only after the message box is dismissed, and the
                            // window closes right after.
                            lsbPriorityProduce.Items.Add(Uc);

                            this.Close();
                        }


                    }
                    else
                    {
                        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                        // Sets the message box resources to the current language before the repeat
                        // warning is shown.
                        Lang.SetMessageBoxResourcesLanguage();
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RepeatPriorityEnter", "عنوان اولویت تکراری است، لطفاً عنوان دیگری وارد کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        #endregion Event
}
}
