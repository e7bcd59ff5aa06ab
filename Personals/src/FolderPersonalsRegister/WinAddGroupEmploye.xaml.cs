/*
 * Manages employer groups in one window. The grid lists every group, and double-clicking a row
 * loads its name into the text box and puts the save button into edit mode. Saving then either
 * inserts a new group or renames the selected one. flagedit and idgroup carry the edit state from
 * the double-click to the next save; each successful save resets them and reloads the grid through
 * searcht. Every operation opens its own short-lived database context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.TranslateLanguage.Classes;
using DataBase;

namespace Personals.FolderPersonalsRegister
{
    /// <summary>
    /// Interaction logic for WinAddGroupEmploye.xaml
    /// </summary>
    public partial class WinAddGroupEmploye : Window
    {
        /// <summary>
        /// True from a row double-click until the next successful update; chooses between insert
        /// and update on save.
        /// </summary>
        private bool flagedit = false;
        /// <summary>
        /// ID of the group being renamed; stays 0 while adding.
        /// </summary>
        private int idgroup = 0;
        csLanguageManage Lang = new csLanguageManage();
        public WinAddGroupEmploye()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 DB = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // A blank or whitespace-only name does nothing and shows no message. The check
                    // trims, but the stored name keeps the typed text, so " Sales " is saved with
                    // its spaces.
                    if (txtname.Text.Trim() != "")
                    {

                        if (!flagedit)
                        {
                            PayRollEmployerGroup pay = new PayRollEmployerGroup();
                            pay.EmployerGroup_Name = txtname.Text;
                            DB.PayRollEmployerGroups.InsertOnSubmit(pay);
                            // Submitted before the box is cleared and the grid reloaded, so the
                            // reload reads the inserted row.
                            DB.SubmitChanges();
                            txtname.Text = "";
                            searcht();
                        }
                        else
                        {
                            // Finds the row by idgroup in this new context. If it no longer
                            // exists, FirstOrDefault returns null, the next line throws into the
                            // catch, and edit mode stays on.
                            PayRollEmployerGroup namegroup = DB.PayRollEmployerGroups.Where(w => w.ID == idgroup).FirstOrDefault();
                            namegroup.EmployerGroup_Name = txtname.Text;
                            DB.SubmitChanges();
                            // The label and edit state are reset only after the update is
                            // submitted, so a failed submit leaves the window in edit mode.
                            btnSave.Content = Lang.ChangLanguage("Message.Record", "ثبت");
                            flagedit = false;
                            idgroup = 0;
                            txtname.Text = "";
                            searcht();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                
                MessageBox.Show(ex.Message);
            }
        }
        private void searcht()
        {
            try
            {
                using (Gartevel_dbGartevel7 DB = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // ToList runs the query while the context is still open, so the grid binds to
                    // an in-memory list that outlives the using block.
                    List<PayRollEmployerGroup> group = DB.PayRollEmployerGroups.ToList();
                    dtg.ItemsSource = group;
                }
            }
            catch (Exception ex)
            {
                
                MessageBox.Show(ex.Message);
            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                searcht();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dtg_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // SelectedIndex -1 means no row is selected, and the double-click is ignored.
                if (dtg.SelectedIndex != -1)
                {
                    // The grid's source is the list set by searcht, so the selected item is a
                    // PayRollEmployerGroup; only its name and ID are kept for the next save.
                    PayRollEmployerGroup item = dtg.SelectedItem as PayRollEmployerGroup;
                    txtname.Text = item.EmployerGroup_Name;
                    btnSave.Content = Lang.ChangLanguage("General.Edit","ویرایش");
                    flagedit = true;
                    idgroup = item.ID;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing discards a pending edit, since nothing is saved here.
            this.Close();
        }


    }
}
