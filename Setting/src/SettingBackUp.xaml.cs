/*
 * Holds the backup settings panel. One check box turns the date picker, button3, radioButton1 and
 * every control inside grid7 on or off together. Loading the control creates a BackUp folder under
 * the current directory and sets the date picker to the present time. schedule reads backup timing
 * values from Xml\DataBackUp.xml into string fields, and createBackUpMaster passes a command
 * string to the shared database context. textBox1 only accepts keystrokes that parse as integers.
 */
using Setting;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using System.Xml.Linq;

namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingBackUp.xaml
    /// </summary>
    public partial class SettingBackUp : System.Windows.Controls.UserControl
    {
        AccountingDataContext.PayRollCompany company = new AccountingDataContext.PayRollCompany();

        System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
        System.Windows.Forms.FolderBrowserDialog op = new System.Windows.Forms.FolderBrowserDialog();
        public SettingBackUp()
        {
            InitializeComponent();
            
            
        }
        /// <summary>
        /// Clears every merged dictionary before adding the one at Name, so only the most recently
        /// loaded resource dictionary stays merged. Name can be a relative or absolute URI.
        /// </summary>
        public void Dictionary(string Name)
        {
            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }

        
        string backupM; 
        string backupS;
        string _day;
        string _perday;
        string _dtnSet;
        string _dtnBackUp;
        string _dataM;
        string _dataS;
        private void checkBox1_Checked(object sender, RoutedEventArgs e)
        {
            textBox1.Foreground = System.Windows.Media.Brushes.Black;
            dataPickerBackUp.IsEnabled = true;
            button3.IsEnabled = true; 
            // Enabling backups also selects radioButton1 so a scheduling option is always chosen,
            // and unchecking the box clears that selection again.
            radioButton1.IsChecked = true;
            // Each child of grid7 is toggled one by one, so a control added to grid7 follows the
            // check box without further code.
            foreach (UIElement item in grid7.Children)
            {
                item.IsEnabled = true;
            }
        }

        private void checkBox1_Unchecked(object sender, RoutedEventArgs e)
        {
            dataPickerBackUp.IsEnabled = false;
            radioButton1.IsChecked = false;
            button3.IsEnabled = false;
            foreach (UIElement item in grid7.Children)
            {
                item.IsEnabled = false;
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try 
	        {	        
		        // CreateDirectory returns without error when the folder already exists, so calling
		        // it on every load is fine. The path is built from the working directory, not from
		        // the executable's folder.
		        System.IO.Directory.CreateDirectory(Environment.CurrentDirectory + "\\BackUp");  //ساخت پوشه برای نگهداری پشتیبان های گرفته شده 
                dataPickerBackUp.SelectedDateTime = DateTime.Now;

                
	        }
	        catch (Exception ex)
	        {	        
		        System.Windows.MessageBox.Show(ex.Message);
	        }
        }

        private void schedule()
        {
            // The relative path resolves against the working directory; when the file is missing,
            // the fields keep whatever values they already had.
            if (System.IO.File.Exists("Xml\\DataBackUp.xml"))
            {
                
                XName day = XName.Get("day");
                XName perday = XName.Get("perday");
                XName timeSet = XName.Get("timeSet");
                XName timeBackUp = XName.Get("timeBackUp");
                XName dataM = XName.Get("dataM");
                XName dataS = XName.Get("dataS");

                XDocument xDoc = XDocument.Load(@"Xml\DataBackUp.xml");
                XElement elements = xDoc.Root;
                // Descendants walks elements at every depth, so a matching name counts wherever it
                // is nested. If a name appears more than once, the last one read wins, and the
                // values are kept as raw strings.
                IEnumerable<XElement> nodes = elements.Descendants();
                foreach (var item in nodes)
                {
                    if (item.Name == day) _day = item.Value;
                    if (item.Name == perday) _perday = item.Value;
                    if (item.Name == timeSet) _dtnSet = item.Value;
                    if (item.Name == timeBackUp) _dtnBackUp = item.Value;

                }
                try
                {
                }
                catch
                {
                }
 
            }
        }

        private void radioButton1_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                // RightAlign lays the Persian error text out right to left.
                System.Windows.MessageBox.Show(ex.Message + "خطای پشتیبان گیری داده", "خطا در پشتیبان گیری", MessageBoxButton.OK, MessageBoxImage.Hand,
        MessageBoxResult.OK,
        System.Windows.MessageBoxOptions.RightAlign);
            }
        }
        
        private void button2_Click(object sender, RoutedEventArgs e)
        {
        }

        public void createBackUpMaster(string Command)
        {
            // The command text is handed unchanged to the static data context held by
            // ClassDataBaseAsan7.
            DataBase.ClassDataBaseAsan7.asan_dbAsan7.ExecuteCommand(Command);
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
        }

        private void textBox1_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws for text that is not an integer, such as "a", and the
                // catch then marks the input handled so the character never reaches the box; "7"
                // parses and is let through.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
    }
}
