/*
 * A WPF control that shows the time of the last backup and lets the user pick backup (.bak) files.
 * When loaded, it reads Xml\DataRecovery.xml and puts the converted value of each timeRec element
 * into the ShowBackUp label. Two buttons each open a file dialog that accepts only .bak files and
 * store the chosen path in a field. createres hands a command string to a shared database object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using System.Data.Sql;
using DataBase;
using Microsoft.Win32;
using Setting.Class;
using System.Xml;
using System.Xml.Linq;

namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingRecovery.xaml
    /// </summary>
    public partial class SettingRecovery : UserControl
    {
        /// <summary>
        /// Turns the stored timeRec text into the form shown in ShowBackUp.
        /// </summary>
        ChangeTime changeTime= new ChangeTime();
        string addressMaster;
        string addressSlave;
        private Microsoft.Win32.OpenFileDialog opMaster = new Microsoft.Win32.OpenFileDialog();
        private Microsoft.Win32.OpenFileDialog opSlave = new Microsoft.Win32.OpenFileDialog();
        public SettingRecovery()
        {
            InitializeComponent();
        }

        public void Dictionary(string Name)
        {
            // Clearing first leaves the dictionary loaded from Name as the only merged one, so
            // calling this again replaces resources instead of stacking them.
            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, System.UriKind.RelativeOrAbsolute) });
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The path is relative, so it resolves against the process's working directory; when
            // the file is absent the label keeps its initial content.
            if (File.Exists("Xml\\DataRecovery.xml"))
            {
                XName name = "timeRec";

                XDocument muslim = XDocument.Load("Xml\\DataRecovery.xml");
                XElement root = muslim.Root;
                // Descendants searches every depth, so a nested timeRec also matches; with several
                // matches, each overwrites Content and the last one stays.
                IEnumerable<XElement> allElements = root.Descendants();
                foreach (XElement element in allElements)
                {
                    if (element.Name == name)
                    {
                        try
                        {
                            ShowBackUp.Content = changeTime.ShowTime(element.Value);
                        }
                        catch
                        {
                            // Any exception from ShowTime leaves "-" in the label instead of a
                            // time.
                            ShowBackUp.Content = "-";
                        }
                    }

                }
            }
           
        }
        #region AddressSelected
        private void button_Master_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                opMaster.Multiselect = false;
                opMaster.Filter = "bak files (*.bak)|*.bak";
                opMaster.Multiselect = false;
                // ShowDialog returns a nullable bool, and only true updates the path; cancelling
                // keeps any earlier choice.
                if (opMaster.ShowDialog() == true)
                {
                    addressMaster = opMaster.FileName;
                    textBox_Master.Text = addressMaster;
                    // Disabling the box stops the shown path from being typed over after a file is
                    // chosen.
                    textBox_Master.IsEnabled = false;
                }
            }
            catch
            { }
        }

        private void button_Slave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                opSlave.Multiselect = false;
                opSlave.Filter = "bak files (*.bak)|*.bak";
                opSlave.Multiselect = false;
                if (opSlave.ShowDialog() == true)
                {
                    // The slave path is kept only in this field and is not shown in any text box.
                    addressSlave = opSlave.FileName;
                }
            }
            catch
            { }
        }
        #endregion
        public void createres(string Command)
        {
            // The command text is passed on unchanged to ExecuteCommand.
            ClassDataBaseAsan7.asan_dbAsan7.ExecuteCommand(Command);
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (textBox_Master.Text == "")
                return;
            if (textBox_Master.Text != "")
            {
            }
        }
        public void RestoreDatabase(string databaseName, string filePath, string serverName, string userName, string password, string dataFilePath, string logFilePath)
        {
        }
    }
}
