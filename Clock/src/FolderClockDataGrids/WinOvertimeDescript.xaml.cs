/*
 * Maintains the list of reason names for one type, overtime or absence, chosen by the integer
 * passed in; type 1 only relabels the heading. Loading lists the names of that type that are not
 * recycled. Save first gives type 0 to every reason that has no type, then inserts the typed name
 * and refreshes. Right-click Delete removes a name for good, but only when no manual time row uses
 * it as its description. WinOverTimeManual opens this window modally and refills its combo box
 * after it closes.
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
using GartevelMessageBox = SharedDLL.GartevelMessageBox;
namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for WinOvertimeDescript.xaml
    /// </summary>
    public partial class WinOvertimeDescript : Window
    {
        /// <summary>
        /// Filters the list and is stored on each new name.
        /// </summary>
        int TypeOfAbsentOrManual = 0;
      ContextMenu m = new ContextMenu();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Changes the heading for type 1 after InitializeComponent, since the text block exists
        /// only from then on.
        /// </summary>
        public WinOvertimeDescript(int _TypeOfAbsentOrManual)
        {
            csLanguageManage Lang = new csLanguageManage();
            TypeOfAbsentOrManual = _TypeOfAbsentOrManual;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            if (TypeOfAbsentOrManual == 1)
            {
                this.txbNametype.Text = Lang.ChangLanguage("General.Description Absence ", "شرح غیبت");
            }
        }
        /// <summary>
        /// The null-to-0 step runs on every click, even when the name box is empty. After it,
        /// reasons without a type appear in the type 0 list.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    List<PayRollovertimedescript> data = db.PayRollovertimedescripts.Where(w => w.TypeOverTimeOrAbsent == null).ToList<PayRollovertimedescript>();
                    for (int i = 0; i < data.Count; i++)
                    {
                        data[i].TypeOverTimeOrAbsent = 0;
                    }
                    db.SubmitChanges();
                    // The check trims spaces, but the stored name does not: " Night " is saved
                    // with its spaces.
                    if (this.txtname.Text.Trim() != "")
                    {
                        PayRollovertimedescript p = new PayRollovertimedescript();
                        p.OVERTIMEDESCRIPT_NAME = this.txtname.Text;
                        p.OVERTIMEDESCRIPT_Recycled = false;
                        p.TypeOverTimeOrAbsent = TypeOfAbsentOrManual;
                        p.USID = ClassDataBaseGartevel7.USID.ToString();
                        p.DATESET = DateTime.Now;
                        db.PayRollovertimedescripts.InsertOnSubmit(p);
                        db.SubmitChanges();
                        this.txtname.Text = "";
                        // Refreshes the grid so the new name shows.
                        this.searcht();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Loads this type's names that are not recycled into the grid; used on load.
        /// </summary>
        void searcht()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    List<PayRollovertimedescript> records = db.PayRollovertimedescripts.Where(w => w.OVERTIMEDESCRIPT_Recycled == false && w.TypeOverTimeOrAbsent == TypeOfAbsentOrManual).ToList<PayRollovertimedescript>();
                    this.dtg.ItemsSource = records;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                this.searcht();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Hard delete, unlike the recycled flag used for time rows. The row is looked up again by
        /// ID so this context can delete it.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollovertimedescript b = this.dtg.SelectedItem as PayRollovertimedescript;
                    PayRollovertimedescript dell = db.PayRollovertimedescripts.Where(w => w.ID == b.ID).FirstOrDefault<PayRollovertimedescript>();
                    if (dell != null)
                    {
                        // Any manual row whose description equals this name blocks the delete,
                        // whatever that row's type or recycled flag. The match works because
                        // WinOverTimeManual saves the combo box text as the description.
                        PayRollovertimeManual PayRollovertimeManual = db.PayRollovertimeManuals.Where(w => w.OVERTIME_Description == b.OVERTIMEDESCRIPT_NAME).FirstOrDefault<PayRollovertimeManual>();
                        if (PayRollovertimeManual == null)
                        {
                            db.PayRollovertimedescripts.DeleteOnSubmit(dell);
                            db.SubmitChanges();
                            List<PayRollovertimedescript> DataBase10 = db.PayRollovertimedescripts.Where(w => w.OVERTIMEDESCRIPT_Recycled == false && w.TypeOverTimeOrAbsent == TypeOfAbsentOrManual).ToList<PayRollovertimedescript>();
                            this.dtg.ItemsSource = DataBase10;
                        }
                        else
                        {
                            GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.ThisTypeOvertimeUsedOtherTablesCanNotRemoved", "این نوع  در جداول دیگر استفاده شده قابل حذف نمی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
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
        /// Same pattern as the time window: the menu is cleared and rebuilt with one Delete item
        /// only while a row is selected.
        /// </summary>
        private void dtg_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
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
    }
}
