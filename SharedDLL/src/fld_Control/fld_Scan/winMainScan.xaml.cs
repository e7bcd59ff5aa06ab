using System;
using System.Windows;
using System.Windows.Media;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_Control.fld_Scan2;
using SharedDLL.TranslateLanguage.Classes;

namespace SharedDLL.fld_Control.fld_Scan
{
    /// <summary>
    /// Scans one page through the scanner dialog (ScannerService) and shows it. After the window
    /// closes, srcImage holds the accepted image, or null when the user cancelled or nothing was
    /// scanned.
    /// </summary>
    public partial class winMainScan : Window
    {
        private ImageSource scanned;

        public ImageSource srcImage { get; private set; }

        public winMainScan()
        {
            InitializeComponent();
        }

        private void btnScan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var imageFile = new ScannerService().Scan();
                scanned = new ScannerImageConverter().InMemoryConvertScannedImage(imageFile);
                imgScan.Source = scanned;
            }
            catch (ScannerException ex)
            {
                csGartevelMessageBox.Show(ex.Message, Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            srcImage = scanned;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            srcImage = null;
            Close();
        }
    }
}
