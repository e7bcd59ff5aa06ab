/*
 * Shows the parent codes from LoadParentCodingBegining in a grid. Save reads the grid's list back
 * into lstCoding, sets IsSuccssed and closes the window. Both fields are public, so code holding
 * the window can read them after it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Design.DefinitionsWindows.fld_Coding
{
    public partial class winConvertCodingBegining : Window
    {
        #region DefulteVariable

        /// <summary>
        /// The list given to dtgCoding as its items source; Save reads it back from ItemsSource.
        /// </summary>
        public List<csCoding> lstCoding = new List<csCoding>();
        /// <summary>
        /// Stays false if the window is closed without pressing Save.
        /// </summary>
        public bool IsSuccssed = false;

        #endregion Parameters

        public winConvertCodingBegining()
        {
            this.InitializeComponent();
            LoadParentCoding();
        }

        private void LoadParentCoding()
        {
            try
            {
                lstCoding = new GetCoding().LoadParentCodingBegining();

                dtgCoding.ItemsSource = null;

                dtgCoding.ItemsSource = lstCoding;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ItemsSource was set to this same list on load, so the cast returns it, along
                // with any values the grid has written into its items.
                lstCoding = dtgCoding.ItemsSource as List<csCoding>;

                IsSuccssed = true;
                this.Close();
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
