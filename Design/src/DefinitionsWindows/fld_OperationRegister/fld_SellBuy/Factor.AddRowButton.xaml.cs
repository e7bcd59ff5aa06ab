/*
 * Handles the add button's click on the Factor control by calling AddNewRow, and passes any
 * exception it throws to ClassExceptions.exeption.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for Factor.xaml
    /// </summary>
    public partial class Factor : UserControl
    {
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNewRow();
            }
            catch (Exception ex)
            {
                // Exceptions of every type reach this call, because the catch takes the base
                // Exception class.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
