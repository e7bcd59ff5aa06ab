/*
 * Shows the currency units and lets the user add new ones. Three constructors fill one of two
 * sources. The parameterless one loads every repository unit whose recycle flag is null or false,
 * one takes a CurrencyUnit list, and one takes the caller's ComboBoxItem list. On Loaded, the
 * CurrencyUnit list is used when it has entries; otherwise the ComboBoxItems are shown. Each entry
 * becomes a ucEditCloseCurrencyUnit row whose label tag holds the unit id. Adding saves the title
 * through InsertEditCurrency, logs it and appends a row. GetCostCoding picks the first free child
 * code under a parent account code and creates a currency-cost coding there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    // Coding is the table class; the name alone would be the Design.DefinitionsWindows.Coding namespace.
    using Coding = AccountingDataContext.Coding;
    /// <summary>
    /// Interaction logic for WinAddCurrencyUnit.xaml
    /// </summary>
    public partial class winAddCurrencyUnit : Window
    {
        /// <summary>
        /// Holds the id from the latest save call, for the caller to read. A save that returns 0 or
        /// less still overwrites it.
        /// </summary>
        public int idCurrencySave { get; set; }
        /// <summary>
        /// Set only by the ComboBoxItem constructor, and read on Loaded only when
        /// listAllCurrencyUnit is null or empty.
        /// </summary>
        List<ComboBoxItem> lstCurrency;
        /// <summary>
        /// Set by the other two constructors and shown first on Loaded.
        /// </summary>
        List<CurrencyUnit> listAllCurrencyUnit;
        /// <summary>
        /// Supplies the unit list for the parameterless constructor and the child codes in
        /// GetCostCoding.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Constructor for adding currecy unit id in Lst combobox is not necessary
        /// </summary>
        /// <param name="_lstCurrency"></param>
        public winAddCurrencyUnit(List<ComboBoxItem> _lstCurrency)
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                lstCurrency = _lstCurrency;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }
        /// <summary>
        /// Constructor for adding currency unit that load all currency unit and no fill combobox
        /// </summary>
        public winAddCurrencyUnit()
        {
            // The repository is a field initializer, so it already exists before
            // InitializeComponent runs here. Units whose recycle flag is true are left out.
            List<CurrencyUnit> lstCurrency = reposit.GetCurrencyUnit().Where(c => c.CurrencyUnit_Receyle == null || c.CurrencyUnit_Receyle == false).ToList();
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                listAllCurrencyUnit = lstCurrency;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }
        public winAddCurrencyUnit(List<CurrencyUnit> _listAllCurrencyUnit)
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                listAllCurrencyUnit = _listAllCurrencyUnit;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty CurrencyUnit list counts as absent, so the ComboBoxItem list is tried
                // next.
                if (listAllCurrencyUnit != null && listAllCurrencyUnit.Count > 0)
                {
                    foreach (CurrencyUnit item in listAllCurrencyUnit)
                    {
                        ucEditCloseCurrencyUnit x = new ucEditCloseCurrencyUnit(this);
                        x.lbl.Content = item.CurrencyUnit_Title;
                        x.lbl.Tag = item.CurrencyUnit_ID;
                        lsbCurrencyUnit.Items.Add(x);
                    }
                }
                else if (lstCurrency != null)
                {
                    // Entries tagged -1 are skipped. int.Parse on a null or non-numeric tag
                    // throws, and the catch keeps the rows already added.
                    foreach (ComboBoxItem item in lstCurrency.Where(w => int.Parse(w.Tag.ToString()) != -1).ToList())
                    {
                        ucEditCloseCurrencyUnit x = new ucEditCloseCurrencyUnit(this);
                        x.lbl.Content = item.Content;
                        x.lbl.Tag = item.Tag;
                        lsbCurrencyUnit.Items.Add(x);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Add new currency unit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNewCurrencyUnit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Blank text is ignored silently. The access check comes after this test, so an
                // empty box never shows the access message.
                if (txtNewCurrencyUnit.Text.Trim() != "")
                {
                    int moduleID = (int)CommonTools.CommonTools.ModuleUnit.CurrencyUnit;
                    if (ClassSettings.CheckAccessUser(moduleID))
                    {
                        CurrencyUnit newCur = new CurrencyUnit();
                        newCur.CurrencyUnit_Title = txtNewCurrencyUnit.Text;
                        // The title goes both inside newCur and as the third argument, with null
                        // as the second. A positive return is taken as the new unit's id.
                        idCurrencySave = new DataBase.SaveToDatabase.InsertEditCurrency().SaveCurrencyUnit(newCur, null, newCur.CurrencyUnit_Title);
                        if (idCurrencySave > 0)
                        {
                            new DataBase.ClassSettings().SaveLog(moduleID, idCurrencySave);
                            ucEditCloseCurrencyUnit x = new ucEditCloseCurrencyUnit(this);
                            x.lbl.Content = txtNewCurrencyUnit.Text;
                            x.lbl.Tag = idCurrencySave;
                            lsbCurrencyUnit.Items.Add(x);
                            txtNewCurrencyUnit.Text = "";
                        }
                    }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// سرفصل هزینه های ارزی
        /// </summary>
        /// <param name="parentCoding"></param>
        /// <returns></returns>
        private long GetCostCoding(long parentCoding)
        {
            // Stays 0 when parentCoding falls in none of the three ranges below, for example 5000,
            // and then the error message is shown.
            long CostCoding = 0;
            try
            {
                // Gets the codes of all direct children, sorted ascending so the loops below can
                // walk them in order.
                List<long?> listCoding = reposit.GetCoding().Where(w => w.Coding_Parent == parentCoding).Select(s => s.Coding_Coding).OrderBy(x => x.Value).ToList();
                // Parents below 1000 get two more digits: parent 81 with no children gives 8101.
                if (listCoding.Count <= 0 && parentCoding < 1000)
                {
                    CostCoding = long.Parse(parentCoding + "01");
                }
                else if (listCoding.Count > 0 && parentCoding < 1000)
                {
                    // minCoding climbs while the sorted children match it one by one. At the first
                    // gap it stops, and on the last child CostCoding takes minCoding. For parent
                    // 81 with children 8101, 8102 and 8104: 8101 and 8102 match, so minCoding
                    // becomes 8103; 8104 differs, so the result is 8103. With children 8101 and
                    // 8102 only, the result is also 8103, the next code after the end.
                    long minCoding = long.Parse(parentCoding + "01");

                    foreach (long? item in listCoding)
                    {
                        if (item.Value != minCoding) CostCoding = minCoding;
                        else minCoding = (minCoding + 1);

                        if (item == listCoding[listCoding.Count - 1]) CostCoding = minCoding;
                    }


                }
                else if (listCoding.Count <= 0 && (parentCoding > 10000 && parentCoding < 100000))
                {
                    // Parents between 10000 and 100000, both excluded, get five more digits: 12345
                    // with no children gives 1234500001. The loop below finds the first gap in the
                    // same way.
                    CostCoding = long.Parse(parentCoding + "00001");
                }
                else if (listCoding.Count > 0 && (parentCoding > 10000 && parentCoding < 100000))
                {
                    long minCoding = long.Parse(parentCoding + "00001");

                    foreach (long? item in listCoding)
                    {
                        if (item.Value != minCoding) CostCoding = minCoding;
                        else minCoding = (minCoding + 1);
                        if (item == listCoding[listCoding.Count - 1]) CostCoding = minCoding;
                    }


                }
                else if (listCoding.Count <= 0 && (parentCoding > 1000000000 && parentCoding < 10000000000))
                {
                    // Parents between 1000000000 and 10000000000, both excluded, get four more
                    // digits ending in 0001. Parents from 1000 to 10000, or from 100000 to
                    // 1000000000, match no branch.
                    CostCoding = long.Parse(parentCoding + "0001");
                }
                else if (listCoding.Count > 0 && (parentCoding > 1000000000 && parentCoding < 10000000000))
                {
                    long minCoding = long.Parse(parentCoding + "0001");

                    foreach (long? item in listCoding)
                    {
                        if (item.Value != minCoding) CostCoding = minCoding;
                        else minCoding = (minCoding + 1);
                        if (item == listCoding[listCoding.Count - 1]) CostCoding = minCoding;
                    }


                }


                if (CostCoding > 0)
                {
                    // The new coding copies the parent's Coding_MahiatId, Coding_GroupId and
                    // Coding_RowOrder. Its title is built from the text box at call time, so the
                    // currency name must still be in txtNewCurrencyUnit when this runs.
                    Coding parentC = new DataBase.GetFromDatabase.GetCodingOperationLoad().GetCoding(parentCoding);

                    new InsertEditDeleteCoding().SaveCoding(ClassDataBaseGartevel7.USID,
                                                            1,
                                                            string.Format(Lang.ChangLanguage("General.CurrencyCost", "هزینه های ارزی") + " ({0}) ", txtNewCurrencyUnit.Text),
                                                            CostCoding,
                                                            parentCoding,
                                                            DateTime.Now,
                                                            parentC.Coding_MahiatId,
                                                            parentC.Coding_GroupId,
                                                            parentC.Coding_RowOrder);
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ErrorCodingCost", "خطا در یافتن کدینگ هزینه ها"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            // Returns the chosen code, or 0 when no range matched or an exception was caught
            // before a code was chosen.
            return CostCoding;
        }
        /// <summary>
        /// Focus set in NewCuerecyUnit text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNewCurrencyUnit_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNewCurrencyUnit.Focus();
        }
        /// <summary>
        /// ESC keyup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
    }
}
