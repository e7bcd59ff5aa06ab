/*
 * Shows a reagent-or-sponsor record's name, family and phone in a WPF dialog. Either constructor
 * stores the record and row number, plus the register window or an info object, and Status records
 * which one was used. The Loaded handler copies the three fields into the text boxes. Typed phone
 * input is limited to text that parses as a number, and Cancel closes at once without asking for
 * confirmation.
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
    /// Interaction logic for EditReagent.xaml
    /// </summary>
    public partial class EditReagent : Window
    {
        private PersonalsRegister RP;
        private AccountingDataContext.PayRollReagentAndTheSponsor ReagentAndSponsor;
        private Personals.Class.InfoContent IC;
        private int Rownum = 0;
        /// <summary>
        /// False when built by the register window constructor, true when built by the info object
        /// one.
        /// </summary>
        private bool Status;
        public void Dictionary(string Name)
        {
            //----- Change Theme
            Resources.MergedDictionaries.Clear();
            // Replacing all merged dictionaries keeps only the latest theme loaded.
            Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }
        public void SetData(string DataSource, string ConnectionMain, string ConnectionM, string ConnectionS)
        {
        }

        public EditReagent(PersonalsRegister main, AccountingDataContext.PayRollReagentAndTheSponsor RegentAndSpo, int RowNum)
        {
            InitializeComponent();
            RP = main;
            ReagentAndSponsor = RegentAndSpo;
            Rownum = RowNum;
            Status = false;
        }
        public EditReagent(Personals.Class.InfoContent main, AccountingDataContext.PayRollReagentAndTheSponsor RegentAndSpo, int RowNum)
        {
            InitializeComponent();
            IC = main;
            ReagentAndSponsor = RegentAndSpo;
            Rownum = RowNum;
            Status = true;
        }        

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            TxtNAME.Text = ReagentAndSponsor.REAGENTANDTHESPONSOR_NAME;
            TxtFAMILY.Text = ReagentAndSponsor.REAGENTANDTHESPONSOR_FAMILY;
            TxtTELL.Text = ReagentAndSponsor.REAGENTANDTHESPONSOR_TELL;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs on each activation, putting focus back on the name box.
            TxtNAME.Focus();
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {

        }

     

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }





        private void TxtTELL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // '5' parses and is kept. A letter or a lone '-' throws, and setting Handled drops
                // it from the phone box.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
    }
}
