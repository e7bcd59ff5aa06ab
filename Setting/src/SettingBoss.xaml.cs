/*
 * Shows the PayRollPraesidiums table in dataGrid1 and lets the user add, edit or delete rows. Each
 * database operation opens its own short-lived Asan_dbAsan7 context from
 * ClassDataBaseAsan7.ConnectionString. Adding and editing go to the AddBoss window, which receives
 * this control together with either an empty string or the selected row. The delete item is
 * rebuilt in a context menu on each right-click, and a confirmed delete reloads the grid through
 * RefreshDataGrid.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using DataBase;
using SharedDLL;
using System.Windows.Media.Effects;
using System.Xml.XPath;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;
using System.Windows.Controls.Primitives;

namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingBoss.xaml
    /// </summary>
    public partial class SettingBoss : System.Windows.Controls.UserControl
    {



        csLanguageManage Lang = new csLanguageManage();
        string NameDictionary;
        ContextMenu menu = new ContextMenu();
        MenuItem M_item_Move = new MenuItem();
        public SettingBoss()
        {
            InitializeComponent();

        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            RefreshDataGrid();
        }


        public void RefreshDataGrid()
        {
            try
            {
                using (Asan_dbAsan7 managment = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // ToList loads the rows before the context is disposed at the end of the using
                    // block. A lazy query bound to the grid would instead be enumerated after
                    // disposal and fail.
                    var Query = managment.PayRollPraesidiums.ToList();
                    dataGrid1.ItemsSource = Query;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, " خطا در SettingBoss در تابع RefreshDataGrid رخ داده است ");
            }
        }








        private void button2_Click(object sender, RoutedEventArgs e)
        {
            AddBoss adding = new AddBoss(this, "");
            adding.Show();
        }
        private void dataGrid1_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A double-click edits the row that is currently selected, and the language
                // dictionary name is passed on to the AddBoss window.
                PayRollPraesidium grid = (PayRollPraesidium)dataGrid1.SelectedItem;
                AddBoss addPerson = new AddBoss(this, grid);
                addPerson.Dictionary(NameDictionary);
                addPerson.Show();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, " dataGrid1_PreviewMouseDoubleClick  رخ داده است خطا در SettingBoss در رویداد  ");
            }
        }




        private void dataGrid1_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Clearing first keeps the menu down to a single Delete item; without it, each
                // right-click would add another one.
                menu.Items.Clear();

                MenuItem item_Delete = new MenuItem();
                item_Delete.Header = Lang.ChangLanguage("General.Delete", "حذف");
                item_Delete.Click += new System.Windows.RoutedEventHandler(item_delete_Click);
                menu.Items.Add(item_Delete);
                dataGrid1.ContextMenu = menu;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        private void item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PayRollPraesidium row = (PayRollPraesidium)dataGrid1.SelectedItem;
                string Mess = Lang.ChangLanguage("PayRoll.IsThePersonToBeRemoved", "آیا این فرد حذف شود؟");
                MessageBoxResult result = csAsanMessageBox.Show(Mess, Lang.ChangLanguage("General.Alarm", "توجه"),
                          MessageBoxButton.YesNo, MessageBoxImage.Question);
                // The dialog offers only Yes and No, so any answer other than No goes on to delete
                // the row.
                if (result == MessageBoxResult.No) { return; }
                using (Asan_dbAsan7 Delete = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // The row was loaded by an earlier, already disposed context, so Attach ties
                    // it to this one before DeleteOnSubmit can track it.
                    Delete.PayRollPraesidiums.Attach(row);
                    Delete.PayRollPraesidiums.DeleteOnSubmit(row);

                    Delete.SubmitChanges();//حذف از پایگاه
                    // Reloading from the database makes the deleted row disappear from the grid.
                    RefreshDataGrid();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "   رخ داده است خطا در SettingBoss در رویداد  ");
            }

        }
    }
}
