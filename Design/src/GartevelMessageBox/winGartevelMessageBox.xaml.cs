/*
 * Builds a message window in WPF that works like the stock message box. Each constructor fills in
 * the text and title. The richer constructors also call SwichIcon, which turns a MessageBoxImage
 * into a system icon bitmap, and SwichBtn, which shows the matching buttons. Once loaded, the
 * window removes the system menu from its title bar, and the user can drag it by its body. Each
 * button writes its MessageBoxResult into csGartevelMessageBox.rs and then closes the window.
 */
using Design;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Design.GartevelMessageBox
{
    /// <summary>
    /// Interaction logic for winGartevelMessageBox.xaml
    /// </summary>
    public partial class winGartevelMessageBox : Window
    {
        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong to pick the window's style bits.
        /// </summary>
        const int GWL_STYLE = -16;     //WPF's Message code for Title Bar's Style 
        /// <summary>
        /// Style bit for the title bar's system menu; without it Windows also drops the caption's
        /// close, minimize and maximize boxes.
        /// </summary>
        const int WS_SYSMENU = 0x80000;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        #region Constractor MessageBox

        /// <summary>
        /// InitializeComponent runs first in every constructor because it creates the named
        /// controls, such as btnOk, txtMessage and imgUser, that the following lines set.
        /// </summary>
        public winGartevelMessageBox(string MessageText)
        {
            InitializeComponent();
            btnOk.Visibility = System.Windows.Visibility.Visible;
            txtMessage.Text = MessageText;
            imgUser.Source=null;
        }

        public winGartevelMessageBox(string MessageText, string Caption)
        {
            InitializeComponent();
            btnOk.Visibility = System.Windows.Visibility.Visible;
            txtMessage.Text = MessageText;
            this.Title = Caption;
            imgUser.Source = null;
        }

        /// <summary>
        /// When btn is MessageBoxButton.OK, SwichBtn shows only btnOk, which matches what the one-
        /// and two-argument constructors do directly.
        /// </summary>
        public winGartevelMessageBox(string MessageText, string Caption, MessageBoxButton btn)
        {
            InitializeComponent();
            txtMessage.Text = MessageText;
            this.Title = Caption;
            imgUser.Source = null;
            SwichBtn(btn);
        }

        public winGartevelMessageBox(string MessageText, string Caption, MessageBoxButton btn, MessageBoxImage icon)
        {
            InitializeComponent();
            txtMessage.Text = MessageText;
            this.Title = Caption;
            SwichIcon(icon);
            SwichBtn(btn);
        }

        private void SwichIcon(MessageBoxImage icon)
        {
            // MessageBoxImage has alias values, so Information arrives here as Asterisk, Error and
            // Stop as Hand, and Warning as Exclamation. For example, MessageBoxImage.Error equals
            // Hand and takes the branch that loads SystemIcons.Error.
            switch (icon)
            {
                case MessageBoxImage.Asterisk:
                    imgUser.Source = Imaging.CreateBitmapSourceFromHIcon(System.Drawing.SystemIcons.Asterisk.Handle,
                        System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    break;
                case MessageBoxImage.Hand:
                    imgUser.Source = Imaging.CreateBitmapSourceFromHIcon(System.Drawing.SystemIcons.Error.Handle,
                        System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    break;
                case MessageBoxImage.Exclamation:
                    imgUser.Source = Imaging.CreateBitmapSourceFromHIcon(System.Drawing.SystemIcons.Exclamation.Handle,
                        System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    break;
                case MessageBoxImage.None:
                    imgUser.Source =null;
                    break;
                case MessageBoxImage.Question:
                    imgUser.Source = Imaging.CreateBitmapSourceFromHIcon(System.Drawing.SystemIcons.Question.Handle,
                        System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    break;
            }

            // For None the source is null, so the image control is hidden. Hidden still keeps the
            // image's space in the layout.
            if (imgUser.Source == null)
                imgUser.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Only makes buttons visible. A button that a case does not name keeps the visibility it
        /// already had, so YesNo, for example, leaves btnOk as it stood.
        /// </summary>
        private void SwichBtn(MessageBoxButton btn)
        {
            switch (btn)
            {
                case MessageBoxButton.OK:
                    btnOk.Visibility = System.Windows.Visibility.Visible;
                    break;
                case MessageBoxButton.OKCancel:
                    btnOk.Visibility = System.Windows.Visibility.Visible;
                    btnCancel.Visibility = System.Windows.Visibility.Visible;
                    break;
                case MessageBoxButton.YesNo:
                    btnYes.Visibility = System.Windows.Visibility.Visible;
                    btnNo.Visibility = System.Windows.Visibility.Visible;
                    break;
                case MessageBoxButton.YesNoCancel:
                    btnYes.Visibility = System.Windows.Visibility.Visible;
                    btnNo.Visibility = System.Windows.Visibility.Visible;
                    btnCancel.Visibility = System.Windows.Visibility.Visible;
                    break;
            }
        }

        #endregion Constractor MessageBox

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // DragMove needs the left mouse button held down, which this handler ensures. It lets
            // the user move the window by dragging anywhere that raises this event.
            this.DragMove();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The native handle is looked up in Loaded because it exists by then; before the
            // window is shown the helper gives a zero handle.
            IntPtr hwnd = new WindowInteropHelper(this).Handle;

            // Reads the current style, clears only the WS_SYSMENU bit with AND NOT, and writes the
            // result back, so every other style bit stays as it was. For example, a style with
            // 0x80000 set loses just that bit.
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The answer goes to a field shared through csGartevelMessageBox for the caller to
            // read after the dialog closes. Closing without a button leaves it at None, as Show
            // set it.
            csGartevelMessageBox.rs = MessageBoxResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            csGartevelMessageBox.rs = MessageBoxResult.Cancel;
            this.Close();
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            csGartevelMessageBox.rs = MessageBoxResult.Yes;
            this.Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            csGartevelMessageBox.rs = MessageBoxResult.No;
            this.Close();
        }
    }
}
