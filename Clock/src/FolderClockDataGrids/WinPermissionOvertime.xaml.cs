/*
 * Records overtime permission time ranges for one person on a selected date and soft-deletes them.
 * search lists the non-recycled rows for personalID on the date part of dateTimeAlls. Save inserts
 * only when that list is empty, so a date holds at most one active range, and otherwise warns
 * about the conflict. Changing the date picker moves dateTimeAlls, which both the listing and
 * later saves use. The masked time boxes turn green or red as their text becomes valid or invalid.
 */
using Clock.Class;
using DataBase;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for WinPermissionOvertime.xaml
    /// </summary>
    public partial class WinPermissionOvertime : Window
    {
        int personalID = 0;
        string namefamilyp = "";
        /// <summary>
        /// The working date for listing and saving. The constructor value is stored as given, and a
        /// date picked later is stored as a date with no time part.
        /// </summary>
        DateTime dateTimeAlls;
        csLanguageManage Lang = new csLanguageManage();
        ContextMenu m = new ContextMenu();
        ClockPermission clocpermiss;
        /// <summary>
        /// tin and texit are also set on LostFocus, but save reparses both from the mask text, so
        /// the stored range is always the text currently shown.
        /// </summary>
        TimeSpan tin;
        TimeSpan texit;
        /// <summary>
        /// Set only by the TextChanged handlers after load. LostFocus reads them to decide whether
        /// to parse.
        /// </summary>
        bool validin = false;
        bool validout = false;
        public WinPermissionOvertime(ClockPermission _clocpermiss,int _Personalid,string _namefamilyp,DateTime _dateTimeAlls)
        {
            this.clocpermiss = _clocpermiss;
            this.personalID = _Personalid;
            this.namefamilyp = _namefamilyp;
            this.dateTimeAlls = _dateTimeAlls;
            InitializeComponent();
            csLanguageManage tclsLanguageManage = new csLanguageManage();
            tclsLanguageManage.ConvertLanguage(this, 2);
        }
        public void Dictionary(string Name)
        {
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The grid holds this date's active rows. For example, with one row already
                    // listed, save shows the warning and inserts nothing until that row is
                    // deleted.
                    if (dtgLeavesave.Items.Count == 0)
                    {
                        // If either mask is incomplete or invalid, save does nothing and shows no
                        // message.
                        if (txtmaskin.Text != null && txtmaskout.Text != null)
                        {
                            // An underscore means the mask is not fully filled. Both fields must
                            // also hold valid text; tin and texit are then read from the current
                            // text so the stored range matches what is shown.
                            if(!txtmaskin.Text.Contains("_")&&!txtmaskout.Text.Contains("_")&&txtmaskin.IsTextValid()&&txtmaskout.IsTextValid())
                            {
                                tin = TimeSpan.Parse(txtmaskin.Text);
                                texit = TimeSpan.Parse(txtmaskout.Text);
                                PayRollOverTimepermission pot = new PayRollOverTimepermission();
                                pot.OVERTIMEPERMISS_DATE = dateTimeAlls;
                                pot.OVERTIMEPERMISS_FROMTIME = tin;
                                pot.OVERTIMEPERMISS_TOTIME = texit;
                                pot.PERSONALID = personalID;
                                pot.USID = ClassDataBaseGartevel7.USID.ToString();
                                pot.DATESET = DateTime.Now;
                                pot.OVERTIMEPERMISS_RECYCLED = false;
                                db.PayRollOverTimepermissions.InsertOnSubmit(pot);
                                db.SubmitChanges();
                                // The list is refreshed before the log call, so the new row
                                // appears even if logging later throws.
                                search();
                                new ClassSettings().SaveLog(1591, pot.ID, null);
                            }
                        }
                    }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.ChequeTheTableDueInterferenceField", "به علت تداخل فیلد داخل جدول را بررسی کنید"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        void search()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // A null RECYCLED value counts as active, the same as false.
                    var llsave = (from w in db.PayRollOverTimepermissions where w.PERSONALID == personalID && w.OVERTIMEPERMISS_DATE.Value.Date == dateTimeAlls.Date && (w.OVERTIMEPERMISS_RECYCLED == false || w.OVERTIMEPERMISS_RECYCLED == null)  select w).ToList();
                    dtgLeavesave.ItemsSource = llsave;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void dtgLeavesave_LoadingRow(object sender, DataGridRowEventArgs e)
        {

        }



        private void dtgLeavesave_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (dtgLeavesave.SelectedIndex != -1)
                {
                    m.Items.Clear();
                    MenuItem M_item_delete = new MenuItem();
                    M_item_delete.Header = Lang.ChangLanguage("General.Delete", "حذف");
                    M_item_delete.Click += M_item_delete_Click;
                    m.Items.Add(M_item_delete);
                    dtgLeavesave.ContextMenu = m;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// A soft delete: the row is marked recycled with a time and user, logged as 1592, and the
        /// list is reloaded. With no selection, the failed lookup is caught and reported through
        /// ClassExceptions.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollOverTimepermission _pl = dtgLeavesave.SelectedItem as PayRollOverTimepermission;
                    var llsave = (from w in db.PayRollOverTimepermissions where w.ID == _pl.ID select w).FirstOrDefault();
                    if (llsave != null)
                    {
                            llsave.OVERTIMEPERMISS_RECYCLED = true;
                            llsave.OVERTIMEPERMISS_RecycleDateSet = DateTime.Now;
                            llsave.OVERTIMEPERMISS_RecycleUSID = ClassDataBaseGartevel7.USID;
                            db.SubmitChanges();
                            new ClassSettings().SaveLog(1592, llsave.ID, null);
                            search();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Picking a date switches the working date and reloads. Later saves then go to the picked
        /// date, not the one passed to the constructor.
        /// </summary>
        private void dtpFrom_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dtpFrom.SelectedDateTime != null)
                {
                    dateTimeAlls = dtpFrom.SelectedDateTime.Value.Date;
                    search();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void txtmaskout_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text set while the mask loads fires this before IsLoaded, and skipping it leaves
            // validout false and the color unchanged.
            if (!this.IsLoaded)
                return;

            validout = txtmaskout.IsTextValid();
            txtmaskout.Foreground = validout ? Brushes.Green : Brushes.Red;
        }

        private void txtmaskin_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!this.IsLoaded)
                return;

            validin = txtmaskin.IsTextValid();
            txtmaskin.Foreground = validin ? Brushes.Green : Brushes.Red;
        }

        /// <summary>
        /// Parses only when the last text change was valid, and a parse failure is shown in a
        /// message box.
        /// </summary>
        private void txtmaskin_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (validin)
                {
                    tin = TimeSpan.Parse(txtmaskin.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"");
            }
        }

        private void txtmaskout_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (validout)
                {
                    texit = TimeSpan.Parse(txtmaskout.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "");
            }
        }

        /// <summary>
        /// Sets the picker to the start date and the window title to the person's name before the
        /// first listing.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                dtpFrom.SelectedDateTime = dateTimeAlls.Date;
                this.Title = namefamilyp;
                search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
