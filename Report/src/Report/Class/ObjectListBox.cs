/*
 * Pairs a WPF CheckBox and a TextBlock that are built together, with a flag holding the check
 * state given at construction.
 */
using System.Windows.Controls;

namespace Report.Class
{
    public class ObjectListBox
    {
        public bool flag = false;
        public CheckBox checkbox = new CheckBox();
        public TextBlock textblock = new TextBlock();
        public ObjectListBox(string contentcheckbox, string contentTextblock, bool contentflag)
        {
            // flag and IsChecked start out equal, but nothing here updates flag when the box is
            // toggled.
            this.flag = contentflag;
            this.checkbox.IsChecked = contentflag;
            this.checkbox.Margin = new System.Windows.Thickness(10, 5, 10, 0);
            this.checkbox.Padding = new System.Windows.Thickness(10, -3, 10, 5);
            this.checkbox.Content = contentcheckbox;
            this.textblock.Text = contentTextblock;
        }
    }
}
