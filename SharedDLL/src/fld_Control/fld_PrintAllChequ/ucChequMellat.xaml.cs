/*
 * Shows a cheque background image in the control. The image is loaded from "download.jpg" in an
 * "ImageBackground" folder beside the running executable, not from a packaged resource.
 */
using System;
using System.Data.Linq.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;


namespace SharedDLL.fld_Control.fld_PrintAllChequ
{
    /// <summary>
    /// Interaction logic for ucChequMellat.xaml
    /// </summary>
    public partial class ucChequMellat : UserControl
    {
        #region Ctors
        public ucChequMellat()
        {
            // This must run first, because imgChequ is created by the XAML and is not there before
            // this call.
            InitializeComponent();

            //************************
            string path = GetDestinationPath("download.jpg", "ImageBackground");
            ImageSource imgSource = new BitmapImage(new Uri(path));
            imgChequ.ImageSource = imgSource;
        }
        private static string GetDestinationPath(string filename, string foldername)
        {
            string destinationPath = System.IO.Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);

            // The folder name fills {0}. For example, an executable in C:\App gives
            // C:\App\ImageBackground\download.jpg.
            destinationPath = string.Format(destinationPath + @"\{0}\" + filename, foldername);

            return destinationPath;
        }
        #endregion
    }
}
