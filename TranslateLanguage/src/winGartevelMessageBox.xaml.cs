/*
 * Shows a custom WPF message box used in place of MessageBox.Show. The constructors set the
 * message, an optional caption, the buttons and the icon. Each button handler stores its
 * MessageBoxResult in csGartevelMessageBox.rs before closing. The single-argument and caption
 * overloads show only the OK button and no icon. When the window loads, the system-menu style bit
 * is cleared through user32, and pressing the left mouse button on the window lets the user drag
 * it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TranslateLanguage;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace TranslateLanguage
{
    /// <summary>
    /// Interaction logic for winGartevelMessageBox.xaml
    /// </summary>
    public partial class winGartevelMessageBox : Window
    {
        #region HIDE CLOSE BTM
        /// <summary>
        /// Win32 style access used by Window_Loaded to strip the system menu from the title bar.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// GWL_STYLE selects the window style value, and WS_SYSMENU is the style bit for the system
        /// menu and its close button.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000; 
        #endregion


        public winGartevelMessageBox(string MessageText)
        {
            InitializeComponent();
            btnOk.Visibility = Visibility.Visible;
            txtMessage.Text = MessageText;
            imgUser.Source = null;
        }

        public winGartevelMessageBox(string MessageText, string Caption)
        {
            InitializeComponent();
            btnOk.Visibility = Visibility.Visible;
            txtMessage.Text = MessageText;
            this.Title = Caption;
            imgUser.Source = null;
        }

        /// <summary>
        /// Shows the buttons chosen by btn but no icon.
        /// </summary>
        public winGartevelMessageBox(string MessageText, string Caption, MessageBoxButton btn)
        {
            InitializeComponent();
            txtMessage.Text = MessageText;
            this.Title = Caption;
            imgUser.Source = null;
            SwichBtn(btn);
        }

        /// <summary>
        /// Only this overload sets an icon; the other overloads clear the image.
        /// </summary>
        public winGartevelMessageBox(string MessageText, string Caption, MessageBoxButton btn, MessageBoxImage icon)
        {
            InitializeComponent();
            txtMessage.Text = MessageText;
            this.Title = Caption;
            SwichIcon(icon);
            SwichBtn(btn);
        }

        /// <summary>
        /// Converts the matching system icon handle into a BitmapSource for imgUser. WPF's Error
        /// and Stop share Hand's value, Warning shares Exclamation's and Information shares
        /// Asterisk's, so they take the same cases. Any other value leaves the image as it was.
        /// </summary>
        private void SwichIcon(MessageBoxImage icon)
        {
            switch (icon)
            {
                case MessageBoxImage.Hand:
                    imgUser.Source = Imaging.CreateBitmapSourceFromHIcon(System.Drawing.SystemIcons.Error.Handle, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                    break;
                case MessageBoxImage.None:
                    imgUser.Source = null;
                    break;
                case MessageBoxImage.Asterisk:
                    imgUser.Source = Imaging.CreateBitmapSourceFromHIcon(System.Drawing.SystemIcons.Asterisk.Handle, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                    break;
                case MessageBoxImage.Exclamation:
                    imgUser.Source = Imaging.CreateBitmapSourceFromHIcon(System.Drawing.SystemIcons.Exclamation.Handle, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                    break;
                case MessageBoxImage.Question:
                    imgUser.Source = Imaging.CreateBitmapSourceFromHIcon(System.Drawing.SystemIcons.Question.Handle, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only makes buttons visible and never hides any, so buttons not listed for the chosen
        /// value keep whatever visibility they already had.
        /// </summary>
        private void SwichBtn(MessageBoxButton btn)
        {
            switch (btn)
            {
                case MessageBoxButton.OK:
                    btnOk.Visibility = Visibility.Visible;
                    break;

                case MessageBoxButton.OKCancel:
                    btnOk.Visibility = Visibility.Visible;
                    btnCancel.Visibility = Visibility.Visible;
                    break;

                case MessageBoxButton.YesNo:
                    btnYes.Visibility = Visibility.Visible;
                    btnNo.Visibility = Visibility.Visible;
                    break;

                case MessageBoxButton.YesNoCancel:
                    btnYes.Visibility = Visibility.Visible;
                    btnNo.Visibility = Visibility.Visible;
                    btnCancel.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnMouseLeftButtonDown(e);
            // DragMove moves the window while the left button stays pressed, so the user can drag
            // it from any point the event reaches.
            this.DragMove();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The window handle exists only once the window is loaded. ANDing with the inverse
            // mask clears just the 0x80000 bit and leaves every other style bit as read.
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The result goes to the static csGartevelMessageBox.rs, not DialogResult. Every
            // instance writes to the same field.
            csGartevelMessageBox.rs = System.Windows.MessageBoxResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Records Cancel in the shared result field, then closes the window.
            csGartevelMessageBox.rs = System.Windows.MessageBoxResult.Cancel;
            Close();
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            // Records Yes in the shared result field, then closes the window.
            csGartevelMessageBox.rs = System.Windows.MessageBoxResult.Yes;
            Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            // Records No in the shared result field, then closes the window.
            csGartevelMessageBox.rs = System.Windows.MessageBoxResult.No;
            Close();
        }


    }
}
