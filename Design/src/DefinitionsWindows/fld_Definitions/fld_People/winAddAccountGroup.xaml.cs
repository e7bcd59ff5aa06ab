/*
 * Lists account groups as ucEditCloseAccountGroup rows in lsbAccountGroup, next to a text box for
 * a new group name. Each constructor copies the main window's font, builds the XAML, runs
 * ConvertLanguage on the window, and then calls AllAccountGroup to fill the list from whichever
 * source it was given. AccountGroup entities are used first, and ComboBoxItems only when no
 * entities were supplied. Focusing the text box switches the keyboard input language, and Escape
 * closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using SharedDLL;


namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class winAddAccountGroup : Window
    {
        public int idAccGroupSave { get; set; }
        /// <summary>
        /// Both lists start out empty rather than null, so with the parameterless constructor
        /// AllAccountGroup finds nothing to add and the list stays empty.
        /// </summary>
        List<ComboBoxItem> lstAccountGroup = new List<ComboBoxItem>();
        List<AccountingDataContext.AccountGroup> lstAllAccountGroup = new List<AccountingDataContext.AccountGroup>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
       
        public winAddAccountGroup()
        {
            FontSize = Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
            try
            {
                AllAccountGroup();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A null argument makes the Count call in AllAccountGroup throw, and its own catch reports
        /// the error through ClassExceptions.
        /// </summary>
        public winAddAccountGroup(List<AccountingDataContext.AccountGroup> _lstAllAccountGroup)
        {
            FontSize = Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
             try
            {
                this.lstAllAccountGroup = _lstAllAccountGroup;
                AllAccountGroup();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Each row gets this window as its owner. The label holds the display text in Content and
        /// the group id in Tag.
        /// </summary>
        void AllAccountGroup()
        {
            try
            {
                if (lstAllAccountGroup.Count > 0)
                {
                    foreach (var item in lstAllAccountGroup)
                    {
                        ucEditCloseAccountGroup ucgroup = new ucEditCloseAccountGroup(this);
                        ucgroup.lbl.Content = item.AccountGroup_Group;
                        ucgroup.lbl.Tag = item.AccountGroup_ID;
                        lsbAccountGroup.Items.Add(ucgroup);
                    }
                }
                else if (lstAccountGroup != null)
                {

                    // ToList runs the filter before the loop starts, so a Tag that does not parse
                    // as an int throws there and no row is added from this list. Items tagged -1
                    // are skipped, while an item tagged 5 becomes a row whose Tag is 5.
                    foreach (var item in lstAccountGroup.Where(w => !(int.Parse(w.Tag.ToString()) == -1)).ToList())
                    {
                        ucEditCloseAccountGroup ucgroup = new ucEditCloseAccountGroup(this);
                        ucgroup.lbl.Content = item.Content;
                        ucgroup.lbl.Tag = item.Tag;
                        lsbAccountGroup.Items.Add(ucgroup);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


        /// <summary>
        /// This constructor calls InitializeComponent before copying the font, which is the reverse
        /// of the order used in the other two constructors.
        /// </summary>
        public winAddAccountGroup(List<ComboBoxItem> _lst)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
            FontSize = Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Classes.StaticVariable.mainWindows.FontFamily;

            try
            {
                lstAccountGroup = _lst;
                AllAccountGroup();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
       
        /// <summary>
        /// Switches the input language to the culture with identifier 1065 each time the box gains
        /// focus. Any failure, such as no matching input language, is reported rather than blocking
        /// the focus change.
        /// </summary>
        private void txtNewAccountGroup_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.InputLanguage.CurrentInputLanguage =
                System.Windows.Forms.InputLanguage.FromCulture(
                    System.Globalization.CultureInfo.GetCultureInfo(1065)
                    );
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }



        }


        private void txtNewAccountGroup_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Focusing here fires the GotFocus handler, so the input language changes as soon as
            // the window opens.
            txtNewAccountGroup.Focus();
        }

    
        /// <summary>
        /// Escape closes the window on key release without saving anything typed.
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }


    }
}
