/*
 * Provides a staff entry row placed in the stpStaff panel of a ucPeople screen, and clicking
 * delete removes the row from that panel. The staffid and flag values are public fields, set by
 * the three-argument constructor, so the owning screen can read them back.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucAddPersonel : UserControl
    {
        public int staffid = 0;
        public bool flag = true;
        private ucPeople _people = new ucPeople(0);

        public ucAddPersonel(ucPeople people)
        {
            _people = people;
            InitializeComponent();
        }

        public ucAddPersonel(int id)
        {
            InitializeComponent();
        }

        public ucAddPersonel(ucPeople people, int _staffid, bool _flag)
        {
            staffid = _staffid;
            flag = _flag;
            _people = people;
            InitializeComponent();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (flag)
            {
                _people.stpStaff.Children.Remove(this);
            }
            else
            {
                _people.stpStaff.Children.Remove(this);
            }
        }

        /// <summary>
        /// Focuses the name box as soon as it loads, so typing goes straight into a newly shown
        /// row.
        /// </summary>
        private void txtName_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtName.Focus();
        }
    }
}
