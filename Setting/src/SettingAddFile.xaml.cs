/*
 * A settings panel that switches between a new-file and a new-database mode through two radio
 * buttons, and replaces its merged resources on request. Loading the control checks radNewFile,
 * which runs its Checked handler. Choosing new-database resets the connection fields and relabels
 * the server-address label in the current language. btnSave branches on flagsal, which either
 * radio handler sets to true.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;
using Microsoft.Win32;
using SharedDLL.AsanMessageBox;
using System.Data.SqlClient;
using System.Data.Linq;
using SharedDLL.TranslateLanguage.Classes;

namespace Setting
{
    public partial class SettingAddFile : UserControl
    {
        bool flagsal = false;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public SettingAddFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears every merged dictionary before adding the one at Name, so only the last
        /// dictionary passed stays in effect; a relative or absolute URI is accepted.
        /// </summary>
        public void Dictionary(string Name)
        {
            this.Resources.MergedDictionaries.Clear();
            ResourceDictionary dict = new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) };
            this.Resources.MergedDictionaries.Add(dict);
        }
        private void radNewFile_Checked(object sender, RoutedEventArgs e)
        {
            flagsal = true;
            try
            {
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        private void radNewDataBase_Checked(object sender, RoutedEventArgs e)
        {
            flagsal = true;
            try
            {
                // Resets the form for a new database: txtyears gets "Admin", the password and
                // server fields are emptied, and the company name is made editable.
                txtyears.Text = "Admin";
                txtpassword.Clear();
                txtCompanyName.Text = "";
                txtCompanyName.IsEnabled = true;
                txtServerAddress.Text = "";
                lblserveraddress.Content = Lang.ChangLanguage("General.ServerPath", "آدرس سرور");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Setting IsChecked raises radNewFile_Checked, so flagsal is true once the control has
            // loaded.
            radNewFile.IsChecked = true;
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (flagsal)
            {
                try
                {
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            else
            {
                try
                {
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
        }
    }
}
