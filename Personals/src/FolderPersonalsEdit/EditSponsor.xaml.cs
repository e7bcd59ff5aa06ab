/*
 * Displays a sponsor record, which uses the same reagent-and-sponsor data type, in a WPF dialog. A
 * constructor stores the record, the row number and either the register window or an info object,
 * and status marks which one was used. Loaded fills the name, family and phone boxes from the
 * record. Phone input is restricted to numeric text, and Cancel closes without asking.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Personals.FolderPersonalsEdit
{
    /// <summary>
    /// Interaction logic for EditSponsor.xaml
    /// </summary>
    public partial class EditSponsor : Window
    {
        private PersonalsRegister RP;
        private AccountingDataContext.PayRollReagentAndTheSponsor ReagentAndSponsor;
        private Personals.Class.InfoContent IC;
        private int Rownum = 0;
        /// <summary>
        /// False when built from the register window, true when built from an info object.
        /// </summary>
        private bool status;
        public void Dictionary(string Name)
        {
            //----- Change Theme
            Resources.MergedDictionaries.Clear();
            Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }
        public void SetData(string DataSource, string ConnectionMain, string ConnectionM, string ConnectionS)
        {
        }

        public EditSponsor(PersonalsRegister main, AccountingDataContext.PayRollReagentAndTheSponsor RegentAndSpo, int RowNum)
        {
            InitializeComponent();
            RP = main;
            ReagentAndSponsor = RegentAndSpo;
            Rownum = RowNum;
            status = false;
        }
        public EditSponsor(Personals.Class.InfoContent main, AccountingDataContext.PayRollReagentAndTheSponsor RegentAndSpo, int RowNum)
        {
            InitializeComponent();
            IC = main;
            ReagentAndSponsor = RegentAndSpo;
            Rownum = RowNum;
            status = true;
        }
     

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs once the window loads, after the constructor has already stored the record.
            TxtNAME.Text = ReagentAndSponsor.REAGENTANDTHESPONSOR_NAME;
            TxtFAMILY.Text = ReagentAndSponsor.REAGENTANDTHESPONSOR_FAMILY;
            TxtTELL.Text = ReagentAndSponsor.REAGENTANDTHESPONSOR_TELL;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            TxtNAME.Focus();
        }
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void TxtTELL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Input that fails to parse as an Int32 is marked handled, so it never reaches the
                // phone box.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
    }
}
