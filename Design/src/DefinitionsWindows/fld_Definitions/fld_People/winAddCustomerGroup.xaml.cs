/*
 * Shows customer groups and moves focus through the fields for adding a new one. Every constructor
 * applies the main window's font, runs InitializeComponent, translates the window and then calls
 * AllCustomerGroup. As a result, the list box is filled during construction rather than on Loaded.
 * Each group becomes a ucEditCloseCustomerGroup row whose label holds the title, the description
 * as tooltip and the id as tag. Enter moves from the title to the description and then to the add
 * button, and Escape closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using DataBase;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for winAddCustomerGroup.xaml
    /// </summary>
    public partial class winAddCustomerGroup : Window
    {
        public int idGroupSave { get; set; }
        /// <summary>
        /// Holds the caller's ComboBoxItem list. It is read only when lstcustomergroup, which
        /// differs from it only in letter case, is null.
        /// </summary>
        List<ComboBoxItem> lstCustomerGroup;
        /// <summary>
        /// Holds group entities from the caller, which take precedence in AllCustomerGroup.
        /// </summary>
        List<CustomerGroup> lstcustomergroup;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public winAddCustomerGroup()
        {
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            // Neither list is set here, so AllCustomerGroup adds no rows.
            AllCustomerGroup();
        }
        public winAddCustomerGroup(List<CustomerGroup> _lstcustomergroup)

        {
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            try
            {
                lstcustomergroup = _lstcustomergroup;
                AllCustomerGroup();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        public winAddCustomerGroup(List<ComboBoxItem> _lstCustomerGroup)
        {
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            try
            {
                lstCustomerGroup = _lstCustomerGroup;
                AllCustomerGroup();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void AllCustomerGroup()
        {
            try
            {
                // Checks for null, not for entries, so an empty CustomerGroup list adds nothing
                // and the ComboBoxItem list is not consulted.
                if (lstcustomergroup != null)
                {
                    foreach (CustomerGroup item in lstcustomergroup)
                    {
                        ucEditCloseCustomerGroup x = new ucEditCloseCustomerGroup(this);
                        x.lbl.Content = item.CustomerGroup_Title;
                        x.lbl.ToolTip = item.CustomerGroup_Description;
                        x.lbl.Tag = item.CustomerGroup_ID;
                        lsbCustomerGroup.Items.Add(x);
                    }
                }
                else if (lstCustomerGroup != null)
                {
                    // Entries tagged -1 are left out. A tag that int.Parse rejects throws, and the
                    // catch keeps the rows already added.
                    foreach (ComboBoxItem item in lstCustomerGroup.Where(w => int.Parse(w.Tag.ToString()) != -1).ToList())
                    {
                        ucEditCloseCustomerGroup x = new ucEditCloseCustomerGroup(this);
                        x.lbl.Content = item.Content;
                        // Each item's own tooltip is carried over, matching the description shown
                        // for rows built from CustomerGroup entities.
                        x.lbl.ToolTip = item.ToolTip;
                        x.lbl.Tag = item.Tag;
                        lsbCustomerGroup.Items.Add(x);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void winAddCustomersGroup_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus goes to the title box once the window has loaded, because the rows were
            // already added in the constructor.
            txtNewCustomerGroupTitle.Focus();
        }
        //Cancel
        private void winAddCustomersGroup_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
        //ENTER
        private void txtNewCustomerGroupTitle_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter on a blank title keeps the focus where it is, so the description box is
            // reached only after a title is typed.
            if (e.Key == Key.Enter && txtNewCustomerGroupTitle.Text.Trim() != "")
            {
                txtNewCustomerGroupDescription.Focus();
            }
        }
        //ENTER
        private void txtNewCustomerGroupDescription_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter moves focus to the add button whether or not a description was typed, so the
            // description may stay empty.
            if (e.Key == Key.Enter)
            {
                btnAddNewCustomerGroup.Focus();
            }
        }

    }
}
