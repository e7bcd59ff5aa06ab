/*
 * WPF settings user control: the constructor builds the XAML-defined components, and CreateXml can
 * then save the public ext and dic strings as a small XML file in a folder relative to the current
 * working directory.
 */
using System.IO;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using DataBase;
using System.Windows.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace Setting
{
    public partial class SettingSystem : System.Windows.Controls.UserControl
    {
        public event UpdateStatusBarEventHandler DataConnect;
        public string ext;
        public string dic;
        public event UpdateStatusBarEventHandler DataPicture;
        Microsoft.Win32.OpenFileDialog op = new Microsoft.Win32.OpenFileDialog();

        private bool flagh = false;
        public bool flagloadf = false;
        private bool flagload = false;
        private string filename="";
        private string ipAddressEdite = "";
        private List<PayRollIpAddress> IpAddresslist = new List<PayRollIpAddress>();
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public SettingSystem()
        {
            InitializeComponent();
        }

        public void CreateXml()
        {
            // Builds a data root with ext and dic children; a null field gives an empty element
            // rather than an error.
            XDocument doc = new XDocument(
                              new XElement("data",
                                  new XElement("ext", ext),
                                  new XElement("dic", dic))
                                          );
            // Does nothing if Xml already exists; without it, Save would throw when the folder is
            // missing.
            System.IO.Directory.CreateDirectory("Xml");
            // Overwrites any existing Data.xml on each call.
            doc.Save("Xml\\Data.xml");
        }
        
        public void ReadXml()
        {
        }
    }
}
