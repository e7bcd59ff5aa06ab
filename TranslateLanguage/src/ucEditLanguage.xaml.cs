/*
 * Lists the languages stored in the database and opens each one, or a blank new one, in its own
 * closable tab of tbcMain for editing. LoadData turns every Languages row into a csManageLan
 * holding its id and title and binds that list. The add button and a double-click on the list both
 * build a TabItem whose content is a ucTranslateLan and whose header is a ucRemoveTabItem. They
 * differ only in the mode number and the item they pass.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using TranslateLanguage.Classes;

namespace TranslateLanguage
{
    /// <summary>
    /// Interaction logic for ucEditLanguage.xaml
    /// </summary>
    public partial class ucEditLanguage : UserControl
    {
        public ucEditLanguage()
        {
            InitializeComponent();
            LoadData();
        }
        void LoadData()
        {
            List<csManageLan> list = (from c in ClassDataBaseGartevel7.gartevel_dbGartevel7.Languages
                                      select new csManageLan()
                                      {
                                          LanguageId = c.Language_ID,
                                          LanguageName = c.Language_Title
                                      }).ToList();
            // Cleared before reassigning so the list control rebinds to the freshly queried items.
            lstEditMessage.ItemsSource = null;
            lstEditMessage.ItemsSource = list;
        }
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            TabItem tbc = new TabItem();
            // Mode 1 gets an empty csManageLan; the editor also receives tbcMain and its own tab.
            ucTranslateLan ucr = new ucTranslateLan(1, new csManageLan(), tbcMain, tbc);
            tbc.Content = ucr;
            ucRemoveTabItem ctcr = new ucRemoveTabItem(tbcMain, tbc, 0);
            ctcr.lblName.Text = "زبان جدید / New Language";
            tbc.Header = ctcr;
            tbc.IsSelected = true;
            tbcMain.Items.Add(tbc);
        }

        private void lstEditMessage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A SelectedIndex of -1 means nothing is selected, so the double-click opens no
                // tab.
                if (lstEditMessage.SelectedIndex != -1)
                {
                    TabItem tbc = new TabItem();
                    ucTranslateLan ucr = new ucTranslateLan(2, lstEditMessage.SelectedItem as csManageLan, tbcMain, tbc);
                    tbc.Content = ucr;
                    ucRemoveTabItem ctcr = new ucRemoveTabItem(tbcMain, tbc, 0);
                    ctcr.lblName.Text = (lstEditMessage.SelectedItem as csManageLan).LanguageName;
                    tbc.Header = ctcr;
                    tbc.IsSelected = true;
                    tbcMain.Items.Add(tbc);
                }
            }
            catch (Exception ex)
            {
                // Failures are passed to the shared handler instead of leaving the event handler.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
