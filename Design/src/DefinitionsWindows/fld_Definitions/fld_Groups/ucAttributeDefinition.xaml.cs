/*
 * A user control whose button opens winAddParentAttribute as a modal dialog. LoadAttributeParent
 * fills cmbAttribute from LoadComboBoxes().LoadCurrancy plus a placeholder item. Neither the
 * constructor nor the handler calls it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Groups
{
    /// <summary>
    /// Interaction logic for ucAttributeDefinition.xaml
    /// </summary>
    public partial class ucAttributeDefinition
    {
        #region declarative
        /// <summary>
        /// Holds the items currently bound to cmbAttribute, and is replaced whenever
        /// LoadAttributeParent runs.
        /// </summary>
        List<ComboBoxItem> lstAttributeParent = new List<ComboBoxItem>();
        #endregion

        #region Constructor

        public ucAttributeDefinition()
        {
            InitializeComponent();
            
          


        }

        #endregion

        #region Events



        private void btnSaveParent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winAddParentAttribute _winParentAttribute = new winAddParentAttribute();
                // ShowDialog blocks this handler until the dialog window is closed.
                _winParentAttribute.ShowDialog();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }

        }

        #endregion

        #region Method

        void LoadAttributeParent()
        {
            try
            {
                lstAttributeParent = new LoadComboBoxes().LoadCurrancy();
                // Inserting at Count appends the placeholder with Tag 0 at the end. SelectedIndex
                // 0 therefore picks the first loaded item, or the placeholder when the load
                // returns none.
                lstAttributeParent.Insert(lstAttributeParent.Count, new ComboBoxItem { Content = "انتخاب کنید", Tag = 0 });
                cmbAttribute.ItemsSource = null;
                cmbAttribute.ItemsSource = lstAttributeParent;
                cmbAttribute.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }
        #endregion
    }
}
