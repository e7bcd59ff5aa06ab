/*
 * Lists the records that GetSerialProduct returns for a serial string. Double-clicking a row, or
 * pressing Enter on a selected row, stores that row's FactorDetailID in SelectFactorDetailId and
 * closes the window, so the caller reads the ID afterwards. If the window closes without a choice,
 * the property keeps its default of 0.
 */
using DataBase.GetFromDatabase;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winSearchSerial.xaml
    /// </summary>
    public partial class winSearchSerial : Window
    {
        public int SelectFactorDetailId { get; set; }
        public List<csProductSerial> lstProductSerial = new List<csProductSerial>();
        List<ClassFactorDetail> lstFactorDetail = new List<ClassFactorDetail>();
        GetFactorForLoad loadFactor = new DataBase.GetFromDatabase.GetFactorForLoad();
        public winSearchSerial(string Serial)
        {
            try
            {
                InitializeComponent();
                // The query runs once, in the constructor, and the list has no refresh of its own
                // after that.
                lsvSerial.ItemsSource = loadFactor.GetSerialProduct(Serial);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvSerial_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvSerial.SelectedItem != null)
                {
                    // The row is read with an as-cast, so each item in the list is expected to be
                    // a csProductSerial.
                    SelectFactorDetailId = (lsvSerial.SelectedItem as csProductSerial).FactorDetailID;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvSerial_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key with a selected row confirms the choice; every other key
                // falls through to the list's normal handling.
                if (lsvSerial.SelectedItem != null && e.Key == Key.Return)
                {
                    SelectFactorDetailId = (lsvSerial.SelectedItem as csProductSerial).FactorDetailID;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
