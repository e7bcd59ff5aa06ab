/*
 * Lists the existing combined productions in a grid and opens each one for editing in its own
 * closable tab. The constructor fetches the list into a field before the controls exist. The
 * Loaded handler binds that field to the grid. A double-click on a row reads its id and hands it
 * to AddTabProduce, which builds a tab whose header shows the row title and whose body is a
 * UcMultipleProduce for that id. Each step logs exceptions through the shared handler instead of
 * throwing them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Produce.fld_MultiProduce
{
    /// <summary>
    /// کنترل ویرایش تولید های ترکیبی
    /// </summary>
    public partial class UcEditeMultipleProduce : UserControl
    {
        #region Defines
        SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation();
        /// <summary>
        /// Starts as an empty list, so the grid still has a source to bind when the load in
        /// LoadList fails and is logged.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Produce.csProduceList> produceList = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceList>();
        #endregion

        #region Constructor
        /// <summary>
        /// سازنده پیش فرض
        /// </summary>
        public UcEditeMultipleProduce()
        {
            // Runs before InitializeComponent because it only fills the field; the grid is bound
            // later, in the Loaded handler.
            LoadList();
            InitializeComponent();
        }

        #endregion

        #region Event

        private void LoadList()
        {
            try
            {
                produceList = LoadOperation.GetAllMultiProduce();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        ///  تولید های ترکیبی قبلی
        /// </summary>
        /// <param name="_IdMul"> کلید اصلی جدول تولد ترکیبی</param>
        void AddTabProduce(int _IdMul)
        {
            try
            {
                TabItem itm = new TabItem();

                DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab UC = new DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcProduce, itm);
                // The header title comes from the grid's current selection, so this method works
                // only while a row is selected, which the double-click handler checks before
                // calling it.
                UC.lblName.Content = (dtgListProduce.SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceList).Title;
                itm.Header = UC;

                DefinitionsWindows.fld_Produce.fld_MultiProduce.UcMultipleProduce _UcEditMultipleProduces = new UcMultipleProduce(_IdMul);
                itm.Content = _UcEditMultipleProduces;
                tbcProduce.Items.Add(itm);
                // Selecting the new tab brings it to the front; double-clicking the same row again
                // adds another tab rather than reusing the first one.
                itm.IsSelected = true;
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                dtgListProduce.ItemsSource = produceList;
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void dtgListProduce_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (dtgListProduce.SelectedIndex != -1)
                {
                    // A row whose id is null is opened with id 0.
                    int _idMul = (dtgListProduce.SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceList).id ?? 0;
                    AddTabProduce(_idMul);
                }

            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
    }
}
