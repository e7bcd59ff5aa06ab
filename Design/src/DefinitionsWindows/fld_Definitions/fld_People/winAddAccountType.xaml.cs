/*
 * Lists account types as ucEditCloseAccountType rows in lsbAccountType and offers a text box for a
 * new type name. Each constructor copies the main window's font, runs ConvertLanguage, stores its
 * list and calls AllAccountType. That method fills the list from AccountType entities when any
 * exist, and otherwise from ComboBoxItems. Focusing the text box switches the input language, and
 * Escape closes the window.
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
    public partial class winAddAccountType : Window
    {
        /// <summary>
        /// This is public so the code that opens the window can read it after ShowDialog returns.
        /// </summary>
        public int idAccTypeSave { get; set; }
        List<ComboBoxItem> lstAccountType;
        /// <summary>
        /// Both lists are null until set, so with the parameterless constructor AllAccountType adds
        /// no rows.
        /// </summary>
        List<AccountingDataContext.AccountType> listAllAccountType;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        

        public winAddAccountType(List<AccountingDataContext.AccountType> _listAllAccountType)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
            FontSize = Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                this.listAllAccountType = _listAllAccountType;
                AllAccountType();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public winAddAccountType()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
            FontSize = Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                AllAccountType();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The ComboBoxItem source is only used when listAllAccountType is null or empty, and with
        /// this constructor it is always null.
        /// </summary>
        public winAddAccountType(List<ComboBoxItem> _lstAccountType)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
            FontSize = Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                this.lstAccountType = _lstAccountType;                
                AllAccountType();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Each row is owned by this window. The label's Content holds the type name and its Tag
        /// holds the id.
        /// </summary>
        void AllAccountType()
        {
            try
            { if (listAllAccountType != null && listAllAccountType.Count > 0)
            {
                foreach (AccountingDataContext.AccountType item in listAllAccountType)
                {
                    ucEditCloseAccountType ucgroup = new ucEditCloseAccountType(this);
                    ucgroup.lbl.Content = item.AccountType_Type;
                    ucgroup.lbl.Tag = item.AccountType_ID;
                    lsbAccountType.Items.Add(ucgroup);
                }
            }
            else if (lstAccountType != null)
            {
                // The filter runs fully in ToList before the loop, so a non-numeric Tag throws
                // before any row is added and the catch reports it. Tags of -1 are dropped, while
                // a Tag of 3 becomes a row tagged 3.
                foreach (ComboBoxItem accounttype in lstAccountType.Where(w => !(int.Parse(w.Tag.ToString()) == -1)).ToList())
                {
                    ucEditCloseAccountType ucgroup = new ucEditCloseAccountType(this);
                    ucgroup.lbl.Content = accounttype.Content;
                    ucgroup.lbl.Tag = accounttype.Tag;
                    lsbAccountType.Items.Add(ucgroup);
                }
            }
        }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Switches the input language to culture identifier 1065 whenever the box gains focus.
        /// Failures are reported through ClassExceptions instead of being thrown.
        /// </summary>
        private void txtNewAccountType_GotFocus_1(object sender, RoutedEventArgs e)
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

        private void txtNewAccountType_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Focusing during Loaded also fires the GotFocus handler, so the language switch
            // happens when the window opens.
            txtNewAccountType.Focus();
        }


        /// <summary>
        /// Escape closes the window on key release and discards any unsaved text.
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
