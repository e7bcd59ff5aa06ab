/*
 * Records manual overtime or absence time for one person on one day, where an integer type chosen
 * by the caller decides which of the two the window handles. The constructor stores the person,
 * name, day and type. Loading the window fills the reason combo box and lists that day's rows that
 * are not marked recycled. Picking another date reloads the list. Save checks the typed hours and
 * minutes, inserts a row and reloads. Right-clicking a row offers Delete, which marks the row
 * recycled and writes a log entry. Each handler opens its own data context and passes exceptions
 * to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data.Linq;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for WinOverTimeManual.xaml
    /// </summary>
    public partial class WinOverTimeManual : Window
    {
        /// <summary>
        /// Filters every query on the manual rows and is written into each new row.
        /// </summary>
        int personalID = 0;
        /// <summary>
        /// The day being shown, which starts as the constructor's date. Dropdown close and Save
        /// replace it with the picker's date, and Delete reloads for whatever it holds then.
        /// Queries compare only its Date part.
        /// </summary>
        DateTime dateTimeAlls = new DateTime();
        String namefamilyp = "";
        ClockOvertime clocovertim;
        /// <summary>
        /// Filters both the time rows and the reason names, and is stored on new rows. On delete, 1
        /// picks one log code and any other value picks the other.
        /// </summary>
        int TypeOverTimeAndAbsent = 0;
       csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// One menu shared by every right-click, cleared and rebuilt each time.
        /// </summary>
        ContextMenu m = new ContextMenu();
        /// <summary>
        /// Only stores the arguments and translates the controls. The grid and combo box are filled
        /// in Window_Loaded_1, once the controls exist.
        /// </summary>
        public WinOverTimeManual(ClockOvertime _clocovertim,int _Personalid, string _namefamilyp, DateTime _dateTimeAlls, int _TypeOverTimeAndAbsent)
        {
            this.TypeOverTimeAndAbsent = _TypeOverTimeAndAbsent;
            clocovertim = _clocovertim;
            personalID = _Personalid;
            namefamilyp = _namefamilyp;
            dateTimeAlls = _dateTimeAlls;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);

        }
        /// <summary>
        /// Lets typed text through only if Convert.ToInt32 accepts it, so a digit passes and a
        /// letter throws. The exception is swallowed and Handled stops the input.
        /// </summary>
        private void txtInt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clamps the hour box to 23: typing "30" turns it into "23". That assignment raises
        /// TextChanged again, but 23 passes, so it stops there.
        /// </summary>
        private void txtmaskBefor_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtmaskBefor.Text != "")
            {
                int hour;
                if (int.TryParse(txtmaskBefor.Text, out hour) && hour > 23)
                {
                    txtmaskBefor.Text = "23";
                }
            }
        }

        /// <summary>
        /// Same clamp for minutes: "75" becomes "59".
        /// </summary>
        private void txtbeformin_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtbeformin.Text != "")
            {
                int minute;
                if (int.TryParse(txtbeformin.Text, out minute) && minute > 59)
                {
                    txtbeformin.Text = "59";
                }
            }
        }
        /// <summary>
        /// Binds the names of reasons of this window's type that are not recycled. Called on load
        /// and again after the reason editor closes.
        /// </summary>
        void fillCombobox()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Only the names are bound, so the combo box holds strings and not entities.
                    // The list is read before its context is disposed.
                    this.cmbOvertimeName.ItemsSource = db.PayRollovertimedescripts.Where(w => w.OVERTIMEDESCRIPT_Recycled == false && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent).Select(w => w.OVERTIMEDESCRIPT_NAME).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// ShowDialog blocks until the editor closes, so the refill that follows picks up names
        /// added there.
        /// </summary>
        private void btnNewOvertimeName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinOvertimeDescript frm = new WinOvertimeDescript(TypeOverTimeAndAbsent);
                frm.ShowDialog();
                fillCombobox();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Does nothing while no date is picked. Otherwise it also moves dateTimeAlls, so later
        /// Save and Delete work on the newly shown day.
        /// </summary>
        private void dtpOvertime_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dtpOvertime.SelectedDateTime != null)
                {
                    using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {
                        dateTimeAlls = dtpOvertime.SelectedDateTime.Value.Date;
                        // A null recycled flag counts as not deleted, the same as false.
                        List<PayRollovertimeManual> dataPayRollovertimeManual = db.PayRollovertimeManuals.Where(w => (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null) && w.PERSONALID == personalID && w.OVERTIME_DATE.Value.Date == dateTimeAlls.Date && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent).ToList<PayRollovertimeManual>();
                        this.dtg.ItemsSource = dataPayRollovertimeManual;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Stores the typed hours and minutes as a manual overtime (or absence, by the window's
        /// type) for the employee on the picked day, with the reason chosen in the combo box, and
        /// reloads the list of that day.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int hour;
                int minute;
                // An empty box counts as 0. For example, "" hours and "45" minutes pass as 0:45.
                // Two empty boxes, or both zero, are rejected, as is text that does not parse.
                if (!int.TryParse(txtmaskBefor.Text == "" ? "0" : txtmaskBefor.Text, out hour) || !int.TryParse(txtbeformin.Text == "" ? "0" : txtbeformin.Text, out minute) || (hour == 0 && minute == 0))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.EnterTheTimeCorrectly", "ساعت را درست وارد کنید"), "", MessageBoxButton.OK);
                    return;
                }
                // The picker's date, when set, overrides the stored day even if its dropdown was
                // never closed.
                if (dtpOvertime.SelectedDateTime != null)
                {
                    dateTimeAlls = dtpOvertime.SelectedDateTime.Value.Date;
                }
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollovertimeManual manual = new PayRollovertimeManual();
                    manual.PERSONALID = personalID;
                    // Hours 2 and minutes 30 give 02:30:00. The TextChanged clamps keep the values
                    // within 23 and 59.
                    manual.OVERTIME_TIME = new TimeSpan(hour, minute, 0);
                    manual.OVERTIME_DATE = dateTimeAlls.Date;
                    // Stores the reason by its name text, not an ID. WinOvertimeDescript checks
                    // this text to block deleting a reason that is in use.
                    manual.OVERTIME_Description = cmbOvertimeName.Text;
                    manual.TypeOverTimeOrAbsent = TypeOverTimeAndAbsent;
                    manual.OVERTIME_recycled = false;
                    manual.DATESET = DateTime.Now;
                    manual.USID = ClassDataBaseGartevel7.USID.ToString();
                    db.PayRollovertimeManuals.InsertOnSubmit(manual);
                    db.SubmitChanges();
                    // Reloads after submitting so the new row appears in the grid.
                    this.dtg.ItemsSource = db.PayRollovertimeManuals.Where(w => (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null) && w.PERSONALID == personalID && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent && w.OVERTIME_DATE.Value.Date == dateTimeAlls.Date).ToList<PayRollovertimeManual>();
                }
                // Only the time boxes are cleared; the chosen reason stays selected for the next
                // entry.
                txtmaskBefor.Text = "";
                txtbeformin.Text = "";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Soft delete: the row stays in the table but is flagged recycled with the time and user.
        /// The selected item is looked up again by ID in this new context so the change is tracked
        /// and submitted there.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollovertimeManual b = this.dtg.SelectedItem as PayRollovertimeManual;
                    PayRollovertimeManual dell = db.PayRollovertimeManuals.Where(w => w.ID == b.ID).FirstOrDefault<PayRollovertimeManual>();
                    if (dell != null)
                    {
                        dell.OVERTIME_recycled = true;
                        dell.OVERTIME_RecycleDateSet = DateTime.Now;
                        dell.OVERTIME_RecycleUSID = ClassDataBaseGartevel7.USID;
                        db.SubmitChanges();
                        // The reload uses dateTimeAlls, the current day, so the flagged row drops
                        // out of the list.
                        List<PayRollovertimeManual> dataa = db.PayRollovertimeManuals.Where(w => (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null) && w.PERSONALID == personalID && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent &&  w.OVERTIME_DATE.Value.Date == dateTimeAlls.Date).ToList<PayRollovertimeManual>();
                        this.dtg.ItemsSource = dataa;
                        // Logs the deleted row's ID and the day, with a code chosen by type.
                        if (TypeOverTimeAndAbsent == 1)
                        {
                            new ClassSettings().SaveLog(1597, dell.ID, null, null, this.dateTimeAlls, null);
                        }
                        else
                        {
                            new ClassSettings().SaveLog(1587, dell.ID, null, null, this.dateTimeAlls, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Attaches the menu only while a row is selected. Clearing first keeps a single Delete
        /// item, since a new MenuItem with its handler is made on each click.
        /// </summary>
        private void DataGrid_MouseRightButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (this.dtg.SelectedIndex != -1)
                {
                    m.Items.Clear();
                    MenuItem M_item_delete = new MenuItem();
                    M_item_delete.Header = Lang.ChangLanguage("General.Delete", "حذف");
                    M_item_delete.Click += M_item_delete_Click;
                    m.Items.Add(M_item_delete);
                    this.dtg.ContextMenu = m;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

     

        /// <summary>
        /// Shows the constructor's day in the picker and the passed name as the title, then fills
        /// the combo box and the grid. Setting the picker here does not reload the grid, because
        /// reloading is tied to the dropdown closing.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    this.dtpOvertime.SelectedDateTime = dateTimeAlls;
                    this.Title = namefamilyp;
                    fillCombobox();
                    List<PayRollovertimeManual> dataa = db.PayRollovertimeManuals.Where(w => w.PERSONALID == personalID && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent && w.OVERTIME_DATE.Value.Date == dateTimeAlls.Date && (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null)).ToList<PayRollovertimeManual>();
                    this.dtg.ItemsSource = dataa;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

     
    }
}
