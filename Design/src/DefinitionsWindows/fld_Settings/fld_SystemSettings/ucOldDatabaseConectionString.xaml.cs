/*
 * Edits a single stored old-database entry, a title plus a connection string, kept as the first
 * row of the OldDBs table. The constructor and the save handler each open their own data context
 * and take that first row, or a fresh entity when the table is empty. Saving therefore updates the
 * existing row or inserts the first one. The browse button lets the user pick a database in a
 * dialog and copies the choice into the connection box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    /// <summary>
    /// Interaction logic for ucOldDatabaseConectionString.xaml
    /// </summary>
    public partial class ucOldDatabaseConectionString : UserControl
    {
        public ucOldDatabaseConectionString()
        {
            InitializeComponent();
            FontFamily = FontFamily;
            FontSize = FontSize;
            using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                AccountingDataContext.OldDB oldDB = new AccountingDataContext.OldDB();
                // With an empty table, the blank entity fills the boxes, so they start with no
                // text.
                if (db.OldDBs.Any()) oldDB = db.OldDBs.FirstOrDefault();
                txtOldDb1Title.Text = oldDB.OldDB_Title;
                txtOldDB1.Text = oldDB.OldDB_ConnectionString;
            }
        }

        private void btnOldDB1_Click(object sender, RoutedEventArgs e)
        {
            Design.DefinitionsWindows.fld_Login.ucDataBaseConfiguration ucDB = new Design.DefinitionsWindows.fld_Login.ucDataBaseConfiguration();
            Window win = new Window();
            win.Content = ucDB;
            // Select mode is set before ShowDialog, which blocks until the window closes; its
            // SelectedDB is then copied into the connection box.
            ucDB.ChangeModeToSelectMode();
            win.Width = 400;
            win.Height = 400;
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
            txtOldDB1.Text = ucDB.SelectedDB;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.OldDB oldDB = new AccountingDataContext.OldDB();
                    if (db.OldDBs.Any()) oldDB = db.OldDBs.FirstOrDefault();
                    oldDB.OldDB_Title = txtOldDb1Title.Text;
                    oldDB.OldDB_ConnectionString = txtOldDB1.Text;
                    // Only a new entity is queued for insert. An existing row is already tracked
                    // by the context, so SubmitChanges writes its edited fields.
                    if (!db.OldDBs.Any()) db.OldDBs.InsertOnSubmit(oldDB);
                    db.SubmitChanges();
                }
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show("ذخیره شد", "", MessageBoxButton.OK);
                // When the control is hosted directly as a window's content, that window closes
                // after saving.
                if (this.Parent is Window) (this.Parent as Window).Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
    }
}
