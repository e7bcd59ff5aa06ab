/*
 * Provides a row holding a cmbReagentSponsor choice, placed in the stpReagentSponsor panel of a
 * ucPeople screen. Clicking delete takes the row out of that panel whatever the flag value or the
 * combo selection. ID and flag are public fields filled by the three-argument constructor, and the
 * combo box gets focus when it loads.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucAddReagent : UserControl
    {
        public bool flag = true;
        public int ID = 0;
        /// <summary>
        /// Starts as a new ucPeople(0), so a row built without an owner still has one; the
        /// constructors that take a ucPeople replace it with the owning screen.
        /// </summary>
        private ucPeople _people = new ucPeople(0);

        public ucAddReagent(ucPeople people)
        {
            _people = people;
            InitializeComponent();
        }

        public ucAddReagent(int id)
        {
            InitializeComponent();
        }

        public ucAddReagent(ucPeople people, int _ID, bool _flag)
        {
            ID = _ID;
            _people = people;
            flag = _flag;
            InitializeComponent();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (flag)
            {
                _people.stpReagentSponsor.Children.Remove(this);
            }
            else
            {
                if (cmbReagentSponsor.SelectedIndex == 0)
                {
                    _people.stpReagentSponsor.Children.Remove(this);
                }
                else
                {
                    _people.stpReagentSponsor.Children.Remove(this);
                }
            }
        }

        private void cmbReagentSponsor_Loaded_1(object sender, RoutedEventArgs e)
        {
            cmbReagentSponsor.Focus();
        }
    }
}
