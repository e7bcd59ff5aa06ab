/*
 * Provides an address entry row that sits as an item inside a ListBox supplied by the caller and
 * removes itself from that list when its delete button is clicked. When flag is false, deleting
 * first calls DeleteAddress with the stored ID, so the saved record and the visible row go
 * together.
 */
using System.Windows;
using System.Windows.Controls;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucAddAddress : UserControl
    {
        public bool flag = true;
        public int ID = 0;
        private ListBox lst = new ListBox();

        public ucAddAddress(ListBox _lst)
        {
            lst = _lst;
            InitializeComponent();
        }

        public ucAddAddress(ListBox _lst, int _ID, bool _flag)
        {
            flag = _flag;
            ID = _ID;
            lst = _lst;
            InitializeComponent();
        }

        public ucAddAddress() : this(null)
        {
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (flag)
            {
                lst.Items.Remove(this);
            }
            else
            {
                // This runs before the row is removed from the list, so if the delete throws, the
                // row stays in the list.
                new InsertEditDeleteCustomer().DeleteAddress(ID);
                lst.Items.Remove(this);
            }
        }

        private void txtTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtTitle.Focus();
        }
    }
}
