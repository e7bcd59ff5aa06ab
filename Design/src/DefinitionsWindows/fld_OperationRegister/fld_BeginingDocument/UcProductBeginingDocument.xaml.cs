/*
 * Shows the opening stock rows of the opening document in grdProductDoc and lets the user change
 * them one row at a time. LoadPage is the single refresh path: it reads the saved flag and the row
 * list from GetBeginingDocument. Every handler that changes rows (edit, delete, the add dialog,
 * the import dialog) calls it afterwards, so the grid shows what the database now holds. Edits and
 * deletes each use a fresh InsertEditDeleteBeginingDocument, which answers -1 when the row was
 * already changed elsewhere. The host must set AsanAddress before the import button can do
 * anything.
 */
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// The products tab of the opening document: the opening stock rows (product, store, unit,
    /// count, fee), added, imported from the old version and edited and deleted row by row like the customers tab.
    /// </summary>
    public partial class UcProductBeginingDocument : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        GetBeginingDocument LoadOperation = new GetBeginingDocument();
        /// <summary>
        /// Starts false and is set only by LoadPage, so it reflects the saved state as of the last
        /// reload.
        /// </summary>
        public bool IsSave = false;
        /// <summary>
        /// Path to the old program's data, set from outside this control; while it is empty the
        /// import button only shows a message.
        /// </summary>
        public string AsanAddress = "";
        public UcProductBeginingDocument()
        {
            InitializeComponent();
        }

        public void LoadPage()
        {
            try
            {
                // Once the opening document has been saved the rows can no longer be changed.
                IsSave = LoadOperation.GeSaveDocument();
                if (IsSave)
                {
                    // Nothing here turns these controls back on, so once the document is saved
                    // they stay off for the life of this control; UserControl_Loaded can also
                    // switch off the import button on its own.
                    grdProductDoc.IsEnabled = btnNewProduct.IsEnabled = btnListProductAsan6.IsEnabled = false;
                }
                var LisItem = LoadOperation.GeListProduct();
                // Clearing ItemsSource first makes the grid drop its old rows even if the same
                // list object came back, and the rebuilt rows also lose any yellow edit
                // background.
                grdProductDoc.ItemsSource = null;
                grdProductDoc.ItemsSource = LisItem;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// The row to colour is found from SelectedIndex, not from the event arguments, so it is
        /// the selected row that turns yellow.
        /// </summary>
        private void grdProductDoc_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // A row being edited turns yellow until the edit is stored.
                DataGridRow dataGrid = (DataGridRow)grdProductDoc.ItemContainerGenerator.ContainerFromIndex(grdProductDoc.SelectedIndex); dataGrid.Background = Brushes.Yellow;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Pushes any pending cell edit into the bound ClassFactorDetail, so the count and
                // fee read below are the values just typed.
                grdProductDoc.CommitEdit();
                ClassFactorDetail product = grdProductDoc.SelectedItem as ClassFactorDetail;
                if (product == null) return;
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید این ردیف ویرایش گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The total is worked out here before saving: a count of 3 at a fee of 1500
                    // stores 4500.
                    product.FactorDetail_TotalAmount = product.DisplayCount * product.FactorDetail_Fee;
                    var result = new InsertEditDeleteBeginingDocument().EditBeginingDocumentProduct(product.FactorDetail_ID, product);
                    // The edit call answers -1 when the row was already edited or deleted and a
                    // positive new row id on success; any other value counts as a failure.
                    if (result == -1)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است", Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning); return;
                    }
                    if (result > 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        // The edit stores a new row, so its new id replaces the old one.
                        product.FactorDetail_ID = result;
                        LoadPage();
                    }
                    else SharedDLL.AsanMessageBox.csAsanMessageBox.Show("خطا در ویرایش", Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Deletes the selected row straight away, with no confirmation prompt; success here is
        /// exactly 1, not any positive value as in the edit.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassFactorDetail product = grdProductDoc.SelectedItem as ClassFactorDetail;
                if (product == null) return;
                var result = new InsertEditDeleteBeginingDocument().DeleteBeginingDocumentProduct(product.FactorDetail_ID);
                if (result == -1)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است", Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning); return;
                }
                if (result == 1)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    LoadPage();
                }
                else SharedDLL.AsanMessageBox.csAsanMessageBox.Show("خطا در حذف", Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnNewProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The add dialog runs modally, and LoadPage follows whatever the user did in it,
                // so rows added there appear at once.
                var win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = new UcAddListProduct(), FontFamily = this.FontFamily, FontSize = this.FontSize };
                win.ShowDialog();
                LoadPage();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnListProductAsan6_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AsanAddress == "")
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("ابتدا مسیر برنامه آسان 6 را مشخص کنید", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // The import screen receives the old program's path and reads the rows from there;
                // the grid is reloaded after it closes.
                var win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = new UcProductListShow(AsanAddress), FontFamily = this.FontFamily, FontSize = this.FontSize };
                win.ShowDialog();
                LoadPage();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // When CheckNewAsan6 answers false the import button is disabled, and no code here
                // enables it again.
                if (!LoadOperation.CheckNewAsan6(2)) btnListProductAsan6.IsEnabled = false;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Classes.StaticVariable.mainWindows.closeWin(this, true);
        }
    }
}
