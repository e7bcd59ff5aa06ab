/*
 * A picker that shows each line of the file TempDictionary.dll as an entry title. Choosing an
 * entry by double-click or Enter appends its title to the caller's text box, with a space between
 * it and any existing text, and closes the window; Escape closes it. The constructor loads the
 * list, selects the first entry and focuses the list so Enter works at once.
 */
using SharedDLL.classes;
using SharedDLL.fld_ControlClass.fld_DictionaryText;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class winTempDictionary
    {
        /// <summary>
        /// Filled only from the file, with just Title set on each entry.
        /// </summary>
        List<csDictionaryText> lstDictiory = new List<csDictionaryText>();
        public string dictionarytext { get; set; }
        System.Windows.Controls.TextBox txtBoxUpdate;

        public winTempDictionary(System.Windows.Controls.TextBox _txtBoxUpdate)
        {
            InitializeComponent();

            txtBoxUpdate = _txtBoxUpdate;

            try
            {

                this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
                this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
                // The list is loaded before selecting index 0, so the first line of the file is
                // preselected.
                LoadDictionary();
                lsbTitlePageUp.SelectedIndex = 0;
                lsbTitlePageUp.Focus();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        #region Events

        private void lsbTitlePageUp_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsbTitlePageUp.SelectedItem != null)
                {
                    // A space is added only when the target box already has text, so "Red" plus
                    // "Blue" gives "Red Blue".
                    txtBoxUpdate.Text += ((txtBoxUpdate.Text != "" ? " " : "") + (lsbTitlePageUp.SelectedItem as csDictionaryText).Title);
                    txtBoxUpdate.SelectionStart = txtBoxUpdate.Text.Length + 1;
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void lsbTitlePageUp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter && lsbTitlePageUp.SelectedItem != null)
                {
                    txtBoxUpdate.Text += ((txtBoxUpdate.Text != "" ? " " : "") + (lsbTitlePageUp.SelectedItem as csDictionaryText).Title);
                    txtBoxUpdate.SelectionStart = txtBoxUpdate.Text.Length + 1;
                    // Marks Enter handled so that no other handler acts on it after the title is
                    // taken.
                    e.Handled = true;
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        void LoadDictionary()
        {
            try
            {
                // The relative path resolves against the current working directory; if the file is
                // absent, the list stays empty and no message is shown.
                if (File.Exists("TempDictionary.dll"))
                {
                    // Every line becomes one entry, blank lines included: a file holding "Red", an
                    // empty line and "Blue" gives three entries, the middle one with an empty
                    // title.
                    var lines = File.ReadAllLines("TempDictionary.dll");
                    foreach(var item in lines)
                    {
                        var _item = new csDictionaryText()
                        {
                            Title = item
                        };

                        lstDictiory.Add(_item);
                    }

                    lsbTitlePageUp.ItemsSource = lstDictiory;
                }
            }
            catch(Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        #endregion
    }
}
