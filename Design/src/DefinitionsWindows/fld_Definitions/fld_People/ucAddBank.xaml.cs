/*
 * Provides a bank entry row placed in the stpBankItem panel of a ucPeople screen, and clicking
 * delete takes the row out of that panel. The bankid and flag values passed to the constructor are
 * kept as public fields so the owning screen can read them back.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucAddBank : UserControl
    {
        private ucPeople _people = new ucPeople(0);
        public int bankid = 0;
        public bool flag = true;

        public ucAddBank(ucPeople people)
        {
            _people = people;
            InitializeComponent();
        }

        public ucAddBank()
        {
            InitializeComponent();
        }

        public ucAddBank(ucPeople people, int _bankid, bool _flag)
        {
            InitializeComponent();
            _people = people;
            bankid = _bankid;
            flag = _flag;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (flag)
            {
                _people.stpBankItem.Children.Remove(this);
            }
            else
            {
                _people.stpBankItem.Children.Remove(this);
            }
        }

        /// <summary>
        /// Gives the bank-name box keyboard focus once it loads, so a newly added row can be typed
        /// into at once.
        /// </summary>
        private void txtBankName_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtBankName.Focus();
        }
    }
}
