/*
 * Lets the user add, edit and delete titles under a commerce type picked in a combo box. The combo
 * box is filled from csCommerceTitleModel.CommerceTitles when the window is built. Each selection
 * change, and each insert, successful delete or edit, reloads the grid through
 * csCommerceDefineManagement.GetCommerceType for the selected type's CommerceId. Double-clicking a
 * row puts the form in edit mode: the combo box is locked, the add button is swapped for the edit
 * button and the row's id is kept in commercid. btnEdit_Click then uses that id and returns the
 * form to add mode. Every handler passes exceptions to ClassExceptions.exeption instead of letting
 * them escape.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using MarkupConverter;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for WinCommerce.xaml
    /// </summary>
    public partial class WinCommerce : Window
    {
        /// <summary>
        /// Id of the row last double-clicked in the grid, read later by btnEdit_Click; it stays 0
        /// until a row is double-clicked.
        /// </summary>
        int commercid;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Row counter that lives only as long as this window and is never reset; the pre-increment
        /// below gives 1 to the first add, 2 to the second, and a new window starts again at 1.
        /// </summary>
        int count = 0;
        public WinCommerce()
        {
            InitializeComponent();
            // Filling the combo box here lets its selection drive the grid from the start.
            GetTypeCommerce();
           
        }
        public void GetTypeCommerce()
        {
            try
            {
                // Setting null first makes the combo box rebind even when the same collection
                // instance is assigned again.
                cmbTypeCommerce.ItemsSource = null;
                cmbTypeCommerce.ItemsSource = csCommerceTitleModel.CommerceTitles;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void btnaddcommerce_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A title that is empty or only whitespace counts as missing and shows a warning
                // instead of inserting; the description may be empty.
                if (!string.IsNullOrEmpty(txtTitle.Text.Trim()))
                {
                    // The combo selection is read with an as cast; with nothing selected the
                    // CommerceId access throws NullReferenceException, which the catch below hands
                    // to ClassExceptions.
                    csCommerceDefine define = new csCommerceDefine()
                    {
                        CommerceID = (cmbTypeCommerce.SelectedItem as csCommerceTitle).CommerceId,
                        Row= ++count,
                        CommerceType= (cmbTypeCommerce.SelectedItem as csCommerceTitle).CommercetypePersian,
                        CommerceTypeTitle = txtTitle.Text.Trim(),
                        Description = txtDescription.Text.Trim(),


                    };
                    // The text boxes are cleared only when InsertCommerce returns true, so after a
                    // failure the user's input stays for another try.
                    bool ret = new csCommerceDefineManagement().InsertCommerce(define);
                    if (ret)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "اطلاعات عناوین بازرگانی با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        txtDescription.Text = string.Empty;
                        txtTitle.Text = string.Empty;
                    }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "خطا در ثبت اطلاعات"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }

                    // The grid is reloaded after both success and failure, so it always shows what
                    // the store now holds for the selected type.
                    grdcommerce.ItemsSource = null;
                    grdcommerce.ItemsSource = new csCommerceDefineManagement().GetCommerceType((cmbTypeCommerce.SelectedItem as csCommerceTitle).CommerceId);
                }
                else
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عنوان بازرگانی را مشخص کنید"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbTypeCommerce_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                grdcommerce.ItemsSource = null;
                // If the selection becomes null the cast yields null and the CommerceId access
                // throws; the catch below hands that to ClassExceptions.
                grdcommerce.ItemsSource = new csCommerceDefineManagement().GetCommerceType((cmbTypeCommerce.SelectedItem as csCommerceTitle).CommerceId);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void MenuDeleteCommerce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing happens when no row is selected or the selected item is not a
                // csCommerceDefine.
                if (grdcommerce.SelectedItem != null)
                {

                    csCommerceDefine travelDB = grdcommerce.SelectedItem as csCommerceDefine;
                    if (travelDB != null)
                    {
                        // Deletion is by CommerceDefineId; a false result only shows a warning and
                        // the grid is reloaded only on success.
                        bool ret = new csCommerceDefineManagement().DeleteCommerce(travelDB.CommerceDefineId);
                        if (ret)
                        {
                            grdcommerce.ItemsSource = null;
                            grdcommerce.ItemsSource = new csCommerceDefineManagement().GetCommerceType((cmbTypeCommerce.SelectedItem as csCommerceTitle).CommerceId);
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عنوان بازرگانی با موفقعیت حذف شدت"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        }
                        else
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "به علت استفاده در واردات کالا امکان حذف عنوان بازرگانی ممکن نیست"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Exclamation);







                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdcommerce_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdcommerce.SelectedItem != null)
                {

                    csCommerceDefine commerce = grdcommerce.SelectedItem as csCommerceDefine;
                    if (commerce != null)
                    {
                        // Locking the combo box keeps the grid tied to the type of the row being
                        // edited; btnEdit_Click unlocks it again.
                        cmbTypeCommerce.IsEnabled = false;
                        btnaddcommerce.Visibility = Visibility.Collapsed;
                        btnEdit.Visibility = Visibility.Visible;
                        // The text shown for editing is fetched again by id instead of being taken
                        // from the grid row.
                        csCommerceDefine getcom = new csCommerceDefineManagement().GetCommerceDefine(commerce.CommerceDefineId);
                        txtDescription.Text = getcom.Description;
                        txtTitle.Text = getcom.CommerceTypeTitle;
                        // Remembered so btnEdit_Click knows which row to update after the user
                        // changes the text.
                        commercid = commerce.CommerceDefineId;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the title, description and CommerceID are set here; the other members of
                // the object keep their default values.
                csCommerceDefine define = new csCommerceDefine()
                {

                    CommerceTypeTitle = txtTitle.Text.Trim(),
                    Description = txtDescription.Text.Trim(),
                    CommerceID = commercid
                };
                bool ret = new csCommerceDefineManagement().EditCommerce(define);
                if (ret)
                {
                    grdcommerce.ItemsSource = null;
                    grdcommerce.ItemsSource = new csCommerceDefineManagement().GetCommerceType((cmbTypeCommerce.SelectedItem as csCommerceTitle).CommerceId);
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عنوان بازرگانی با موفقعیت ویرایش شد "), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                }
                else
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "خطا ویرایش عنوان بازرگانی"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Exclamation);

                // The form returns to add mode whether the edit succeeded or not; if anything
                // above throws, these lines are skipped and the form stays in edit mode.
                btnEdit.Visibility = Visibility.Collapsed;
                btnaddcommerce.Visibility = Visibility.Visible;
                txtDescription.Text = string.Empty;
                txtTitle.Text = string.Empty;
                cmbTypeCommerce.IsEnabled = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }
    }
}
