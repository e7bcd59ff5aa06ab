/*
 * A WPF user control for adding, editing and deleting size-price records. ShowLoad clears the
 * three text fields, shows only the save button and rebinds the grid from LoadSelectPrice(0). A
 * size is picked through the winAddSize dialog. Double-clicking a grid row copies that row into
 * the fields, keeps its id and swaps save for edit and delete. Save, edit and delete validate or
 * confirm, call InsertEditeSizePrice and, on success, call ShowLoad, which returns the form to
 * insert mode. Key handlers move focus between fields and route shortcut keys to the same button
 * handlers, using the save button's visibility to tell which mode is active.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;
using SharedDLL.TranslateLanguage.Classes;
using Size = SharedDLL.Model.Bongah.Size;

namespace Design.DefinitionsWindows.fld_Bongah
{
    public partial class ucSizePrice
    {
        /// <summary>
        /// Holds the size picked in the dialog or taken from a double-clicked row. Save and edit
        /// read only its SizeID.
        /// </summary>
        private Size size = new Size();
        private List<SizePrice> ListSizePrice1 = new List<SizePrice>();
        private List<csSizePrice> ListSizePrice = new List<csSizePrice>();
        /// <summary>
        /// Supplies the grid rows through LoadSelectPrice.
        /// </summary>
        private GetHavaleBongah LoadFromShareDLL = new GetHavaleBongah();
        /// <summary>
        /// Records the grid position of the row that was last double-clicked.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Id of the row loaded by a double-click, which edit and delete act on. ShowLoad does not
        /// reset it, but it hides edit and delete, and the shortcut handler checks for that mode
        /// before calling them.
        /// </summary>
        private int sizepriceId = 0;
        /// <summary>
        /// Resolves message keys to text, using the given fallback text when needed.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();

        public ucSizePrice()
        {
            InitializeComponent();
            // Fills the grid when the control is built, before Loaded runs.
            ShowLoad();
        }
        private void btnSelect_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {
                winAddSize dlg = new winAddSize();
                dlg.ShowDialog();
                // A null title becomes an empty string, so the required-field check in save
                // rejects an unpicked size.
                txtSize.Text = dlg.Titlesize ?? "";
                size = dlg.sizeset;

                txtPrice.Focus();
            }catch(Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void ShowLoad()
        {
            try
            {
                txtPrice.Text = "";
                txtSize.Text = "";
                txtTitle.Text = "";

                btnSave.Visibility = Visibility.Visible;
                btnEdit.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;

                // Clearing the source first makes the grid rebuild its rows even if the same
                // collection instance is assigned again.
                grdSizePrice.ItemsSource = null;
                grdSizePrice.ItemsSource = LoadFromShareDLL.LoadSelectPrice(0);

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // All three fields are required; text made only of whitespace counts as empty.
                if (txtTitle.Text.Trim() == "" || txtSize.Text.Trim() == "" || txtPrice.Text.Trim() == "")
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.RedFieldsMandatory", "پر کردن گزینه ها اجباری است. لطفا آنها را پر کنید"), Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                SizePrice model = new SizePrice();
                model.Title = txtTitle.Text;
                model.Size_ID = size.SizeID;
                // Parses with the current culture. Text such as "12a" throws here, the catch
                // reports it and nothing is inserted.
                model.price = decimal.Parse(txtPrice.Text);
                // A positive result counts as success and triggers the reload.
                int res = new InsertEditeSizePrice().InsertSizePrice(model);
                // Runs after the insert call whatever its result.
                new ClassSettings().SaveLog(807, 0);
                if (res > 0)
                {
                    ShowLoad();
                }
            }
            catch (Exception exp)
            {
               ClassExceptions.exeption(exp, "");
            }
        }

        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {

        }

        private void grdSizePrice_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when no row is selected, so a double-click on empty grid
                // space changes nothing.
                if (grdSizePrice.SelectedIndex != -1)
                {
                    btnDelete.IsEnabled = true;
                    btnEdit.Visibility = Visibility.Visible;
                    btnDelete.Visibility = Visibility.Visible;
                    btnSave.Visibility = Visibility.Collapsed;

                    csSizePrice model = grdSizePrice.SelectedItem as csSizePrice;
                    index = grdSizePrice.SelectedIndex;
                    sizepriceId = model.SizePriceID;

                    // Writes the row's size id into the existing size object, so an edit without
                    // reopening the dialog keeps that row's size.
                    size.SizeID = model.Size_ID;
                    txtTitle.Text = model.Title;
                    txtSize.Text =model.Size_Title;
                    txtPrice.Text = model.price.ToString();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {   if (txtTitle.Text.Trim() == "" || txtSize.Text.Trim() == "" || txtPrice.Text.Trim() == "")
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.RedFieldsMandatory", "پر کردن گزینه ها اجباری است. لطفا آنها را پر کنید"), Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                SizePrice model = new SizePrice();
                model.Title = txtTitle.Text;
                model.Size_ID = size.SizeID;
                // This parse rejects a non-numeric price before EditSizePrice runs, even though
                // EditSizePrice receives the price as raw text.
                model.price = decimal.Parse(txtPrice.Text);
                bool res = new InsertEditeSizePrice().EditSizePrice(sizepriceId, txtTitle.Text, txtPrice.Text, size.SizeID);

                if (res)
                {
                    ShowLoad();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only an explicit No cancels; any other result goes on to delete.
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.RemovalCashSure", "آیا از حذف این اندازه قیمت مطمئن هستید ؟"), Lang.ChangLanguage("General.Confirm", "تأیید"), MessageBoxButton.YesNo, MessageBoxImage.Information) ==
                    MessageBoxResult.No)
                    return;
                bool res = new InsertEditeSizePrice().DeleteSizePrice(sizepriceId);
                if (res)
                {
                    ShowLoad();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void NextPrv_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter and Down move focus forward, and Up moves it back, so the fields can be
                // filled without the mouse.
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else
                if (e.Key == Key.Up)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
                else
                    if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else
                    if (e.Key == Key.Add)
                {
                    // Numpad plus multiplies the price by 1000, so 25 becomes 25000. Empty or
                    // non-numeric text throws and is caught.
                    decimal groshTaghiir = decimal.Parse(txtPrice.Text) * 1000;
                    txtPrice.Text = groshTaghiir.ToString();
                    txtPrice.SelectionStart = txtPrice.ToString().Length;
                    // Marking the key handled stops the plus character from being typed into the
                    // field.
                    e.Handled = true;
                }
            }catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request =
                 new TraversalRequest(FocusNavigationDirection.Next);
                // When nothing has keyboard focus, the request is skipped.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    // MoveFocus follows the control's tab order from the focused element.
                    keyboardFocus.MoveFocus(request);
                }
            }catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest request =
                 new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    // Moves focus in reverse tab order, the counterpart of GoToNextTab.
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

      
        /// <summary>
        /// Shows the configured shortcut text next to each action button.
        /// </summary>
        private void shortcutKey()
        {
            txbSave.Text = KeyboardShortcut.PKSaveClose;
            txbEdit.Text = KeyboardShortcut.PKEditClose;
            txbDelete.Text = KeyboardShortcut.PKDelete;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            shortcutKey();
            // Puts the cursor in the first field once the control is shown.
            txtTitle.Focus();
        }

        private void UcSizePrice_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores its result in the shared KeyboardShortcut.KeyOperation, so this
                // call must come before the switch reads it.
                KeyboardShortcut.getKey((int)e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {

                    case KeyOperationM.PKSAVECLOSE:

                        // Save runs only in insert mode, that is, while the save button is
                        // visible. The handlers ignore their event args, so passing null is
                        // enough.
                        if (btnSave.Visibility == Visibility.Visible)
                            btnSave_Click_1(sender, null);

                        break;

                    case KeyOperationM.PKEDITCLOSE:

                        // Edit and delete run only after a row has been loaded, because that is
                        // when the save button is hidden.
                        if (btnSave.Visibility != Visibility.Visible)
                            btnEdit_Click_1(sender, null);

                        break;


                    case KeyOperationM.PKDELETE:

                        if (btnSave.Visibility != Visibility.Visible)
                            btnDelete_Click_1(sender, null);

                        break;


                }
            }catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
    }
}
