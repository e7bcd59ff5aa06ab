/*
 * Runs a window that lists every bank as a ucEditDeleteCustomerBank row and lets the user add new
 * ones. The constructor translates the UI, copies the main window's font and fills lsbCurrencyUnit
 * from reposit.GetAllBank. Each row's label shows the bank name and its tag holds the bank ID.
 * Adding requires non-blank text and access, rejects a name already in use, then saves the trimmed
 * name, logs it and appends a row. Each row receives this window so its delete can remove it from
 * the list box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DataBase;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    /// <summary>
    /// Interaction logic for winAllCustomerBank.xaml
    /// </summary>
    public partial class winAllCustomerBank
    {
        private RepositoryService reposit = new RepositoryService();
        private csLanguageManage Lang = new csLanguageManage();
        public winAllCustomerBank()
        {
            InitializeComponent();
            csLanguageManage Lang = new csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            FontSize = StaticVariable.mainWindows.FontSize;
            FontFamily = StaticVariable.mainWindows.FontFamily;
            LoadAllBank();

        }
        #region btnAdd
        private void btnAddNewCurrencyUnit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Blank or whitespace-only text is ignored with no message.
                if (txtNewCurrencyUnit.Text.Trim() != "")
                {
                    if (ClassSettings.CheckAccessUser(515))
                    {
                        // Compares the text as typed against every stored bank name; any match
                        // shows a message and nothing is saved.
                        var Existed = from p in reposit.GetAllBank()
                                      where p.AllBank_Name ==  txtNewCurrencyUnit.Text
                                      select p;
                        if (Existed.Any())
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankAlreadyDefined", "این بانک قبلا تعریف شده است"),
                                        "", MessageBoxButton.OK);
                            return;
                        }
                        // A return of -1 means the save failed: nothing is logged, no row is added
                        // and the text stays in the box. Otherwise the returned value becomes the
                        // log reference and the new row's tag.
                        int i = new DataBase.ClassEditionTables().SaveCustomerBank(txtNewCurrencyUnit.Text.Trim());
                        if (i != -1)
                        {
                            new ClassSettings().SaveLog(515, i, null, null, null, null, null);

                            var newctrunt = new ucEditDeleteCustomerBank(this);
                            newctrunt.lbl.Content = txtNewCurrencyUnit.Text;
                            newctrunt.lbl.Tag = i;

                            // The new row goes to the end of the list, after the rows LoadAllBank
                            // added.
                            lsbCurrencyUnit.Items.Add(newctrunt);
                            txtNewCurrencyUnit.Text = "";
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                        "", MessageBoxButton.OK);
                        return;
                    }
                }
            }
            catch (Exception p)
            {
                ClassExceptions.exeption(p, "");
            }
        }
        #endregion
        #region EndExcuse
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        #region Loaded
        /// <summary>
        /// Each bank gets a row bound to this window. If an exception occurs partway, the rows
        /// already added stay and the error goes to ClassExceptions.
        /// </summary>
        private void LoadAllBank()
        {
            try
            {
                var All = reposit.GetAllBank().ToList();
                foreach (var item in All)
                {
                    var newctrunt = new ucEditDeleteCustomerBank(this);
                    newctrunt.lbl.Content = item.AllBank_Name;
                    newctrunt.lbl.Tag = item.AllBank_ID;
                    lsbCurrencyUnit.Items.Add(newctrunt);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void txtNewCurrencyUnit_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNewCurrencyUnit.Focus();
        }

        /// <summary>
        /// PreviewKeyDown sees keys before child controls do, so Escape closes the window even
        /// while a row's edit box has focus.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key==Key.Escape)
            {
                this.Close();
            }
        }

       
    }
}
