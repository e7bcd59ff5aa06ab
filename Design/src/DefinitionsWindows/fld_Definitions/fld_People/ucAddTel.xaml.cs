/*
 * Provides a telephone entry row that sits as an item of a ListBox supplied by the caller and
 * removes itself from that list when its delete button is clicked. TelID and flag are public
 * fields filled by the three-argument constructor. Deleting in this class only changes the list
 * and never touches stored data.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucAddTel : UserControl
    {
        public bool flag = true;
        public int TelID = 0;
        private ListBox lst1 = new ListBox();

        public ucAddTel(ListBox _lst1)
        {
            lst1 = _lst1;
            InitializeComponent();
        }

        public ucAddTel() : this(null)
        {
        }

        public ucAddTel(ListBox _lst1, int _TelID, bool _flag)
        {
            TelID = _TelID;
            flag = _flag;
            lst1 = _lst1;
            InitializeComponent();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (flag)
            {
                lst1.Items.Remove(this);
            }
            else
            {
                lst1.Items.Remove(this);
            }
        }

        private void txtTell_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtTell.Focus();
        }
    }
}
