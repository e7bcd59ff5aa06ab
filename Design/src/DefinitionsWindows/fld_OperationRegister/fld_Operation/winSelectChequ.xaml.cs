/*
 * Shows the given cheques, converted for display by `GetChequeOperationLoad.LoadSelectChequ`, in a
 * list. The `CheckID` of the row picked with Enter or a double-click is returned through
 * `SelectChequId`, and the window then closes. If the window is closed any other way,
 * `SelectChequId` stays 0.
 */
using AccountingDataContext;
using DataBase;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winSelectChequ.xaml
    /// </summary>
    public partial class winSelectChequ : Window
    {
        /// <summary>
        /// 0 unless a row was picked with Enter or a double-click.
        /// </summary>
        public int SelectChequId { get; set; }

        public winSelectChequ(List<Check> lstChequ)
        {
            try
            {
                InitializeComponent();
                lsvChequList.ItemsSource = new GetChequeOperationLoad().LoadSelectChequ(lstChequ);
                // With a non-empty list, the first row is focused and selected so Enter works at
                // once. The check uses the count of the input list, not of the converted rows.
                if (lstChequ.Count > 0)
                {
                    lsvChequList.Focus();
                    lsvChequList.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void lsvChequList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (lsvChequList.SelectedItem != null && e.Key == Key.Return)
                {
                    // The selected row is read as `CheckShareintoAccount`, and its `CheckID`
                    // becomes the result before the window closes.
                    SelectChequId = (lsvChequList.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).CheckID;
                    Close();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void lsvChequList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Same result as Enter in the list, so both ways of choosing behave alike.
                if (lsvChequList.SelectedItem != null)
                {
                    SelectChequId = (lsvChequList.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).CheckID;
                    Close();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
    }
}
