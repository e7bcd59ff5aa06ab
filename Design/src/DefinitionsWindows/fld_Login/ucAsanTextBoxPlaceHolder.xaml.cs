/*
 * Shows placeholder text in the inner txtBase box and swaps it as focus moves. On load the box is
 * filled with PlaceHolder. Gaining focus clears it if it still holds the placeholder, and losing
 * focus with an empty box puts the placeholder back at half opacity. An optional relative image
 * path sets img1's source when loaded.
 */
namespace Design.DefinitionsWindows.fld_Login
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Interaction logic for ucAsanTextBoxPlaceHolder.xaml
    /// </summary>
    public partial class ucAsanTextBoxPlaceHolder : UserControl
    {
        public string PlaceHolder { get; set; }
        public string img_TextBoxt { get; set; }
        /// <summary>
        /// Reads and writes txtBase directly, so while the placeholder is shown this returns the
        /// placeholder string.
        /// </summary>
        public string Text { get { return this.txtBase.Text; } set { this.txtBase.Text = value; } }

        public ucAsanTextBoxPlaceHolder()
        {
            this.InitializeComponent();
        }

        void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Matching is by text alone, so a user who typed exactly the placeholder has it
            // cleared on the next focus.
            if ((sender as TextBox).Text == this.PlaceHolder)
            {
                (sender as TextBox).Text = "";
                (sender as TextBox).Opacity = 1;
            }
            else
            {
                (sender as TextBox).SelectAll();
            }
        }
    
        void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if ((sender as TextBox).Text == "")
            {
                (sender as TextBox).Text = this.PlaceHolder;
                (sender as TextBox).Opacity = 0.5;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtBase.Text = this.PlaceHolder;
            if(this.img_TextBoxt != null) this.img1.Source =  new BitmapImage(new System.Uri(this.img_TextBoxt, System.UriKind.Relative));
        }
    }
}
