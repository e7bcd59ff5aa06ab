/*
 * Bundles a WPF CheckBox, a TextBlock and a bool flag as one list item. The constructor copies
 * contentflag into both flag and the checkbox's initial checked state, then sets the checkbox
 * label and the block's text.
 */
using System.Windows;
using System.Windows.Controls;

namespace Clock.Class
{
    public class ObjectListBox
    {
        public bool flag = false;
        public CheckBox checkbox = new CheckBox();
        public TextBlock textblock = new TextBlock();

        public ObjectListBox(string contentcheckbox, string contentTextblock, bool contentflag)
        {
            this.flag = contentflag;
            checkbox.IsChecked = contentflag;
            checkbox.Margin = new Thickness(10, 5, 10, 0);
            checkbox.Padding = new Thickness(10, -3, 10, 5);
            checkbox.Content = contentcheckbox;

            textblock.Text = contentTextblock;
        }
    }
}
