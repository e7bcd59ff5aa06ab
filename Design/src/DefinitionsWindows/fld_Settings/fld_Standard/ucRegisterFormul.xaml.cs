/*
 * Lets the user compose accounting formulas as text and save them against formula title records.
 * LoadFormul reads every Formul record and splits it in two: records that already have formula
 * text become csFormul rows in the grid, and records with empty or null text become combo items
 * waiting for a formula. The combo is wrapped by a placeholder at index 0 and a "New" item at the
 * end. The token buttons and the account-picker dialog only append text at the end of txtFormul;
 * nothing is parsed here. Saving writes the text onto the chosen title record and reloads, while
 * editing works through the idEdit field, which swaps the combo and add button for the edit button
 * until the edit is saved.
 */
using AccountingDataContext;
using DataBase;
using DataBase.fld_Report;
using DataBase.GetFromDatabase;
using DataBase.SaveToDatabase;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Settings.fld_Standard
{
    /// <summary>
    /// Interaction logic for ucRegisterFormul.xaml
    /// </summary>
    public partial class ucRegisterFormul : UserControl
    {
        /// <summary>
        /// Supplies every user-visible string in this control; each call passes a key together with
        /// a default text.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        public ucRegisterFormul()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it fills grdFormuls and cmbTitleFormul, which
            // only exist once the XAML is loaded.
            LoadFormul();

        }


        void LoadFormul()
        {
            try
            {
                List<AccountingDataContext.Formul> _Formul = new GetFormul().LoadFormul();
                // Setting ItemsSource to null before the new list makes the grid rebind even when
                // the new list looks the same; the same pattern is used after every change below.
                grdFormuls.ItemsSource = null;
                // Only records with non-empty formula text are shown in the grid, projected to
                // csFormul with the record ID kept for edit, delete and test.
                grdFormuls.ItemsSource = _Formul.Where(w => w.Formul_Formul != "" && w.Formul_Formul != null).Select(f => new csFormul { ID = f.Formul_ID, formul = f.Formul_Formul, Title = f.Formul_Title }).ToList();


                // Titles that still have no formula go to the combo, each with its Formul_ID as
                // Tag so that btnAddFormul can parse it back to an int.
                var lstTitleFormul = _Formul.Where(w => w.Formul_Formul == "" || w.Formul_Formul == null).Select(c => new ComboBoxItem { Content = c.Formul_Title, Tag = c.Formul_ID }).ToList();
                // The placeholder sits at index 0, and its Tag is a non-numeric string, so neither
                // the save check nor the ID lookup after adding a title can match it.
                lstTitleFormul.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = "General.Select" });

                // "New" must stay last: the DropDownClosed handler and btnAddFormul both locate it
                // as Items.Count - 1. For example, with 3 untitled records the combo holds 5 items
                // and only indices 1 to 3 are real titles.
                lstTitleFormul.Add(new ComboBoxItem { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = "General.New" });


                cmbTitleFormul.ItemsSource = null;
                cmbTitleFormul.ItemsSource = lstTitleFormul;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAddAccount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.winSearcheAccountName winSearcheAccountName = new Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.winSearcheAccountName();
                winSearcheAccountName.ShowDialog();
                // The dialog's size is saved under 104 whether or not an account was picked.
                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(winSearcheAccountName.Width), Convert.ToInt32(winSearcheAccountName.Height), 104);
                // An ID above 0 means an account was chosen; otherwise nothing is appended.
                if (winSearcheAccountName.AccountCoding.ID > 0)
                {
                    txtFormul.Focus();
                    // Focusing and moving the caret to the end keeps the caret at the end of the
                    // text once it grows; every token button below repeats this step.
                    txtFormul.Select(txtFormul.Text.Length, 0);
                    // Appends an account reference as <title,coding>, for example "<Cash,1101>".
                    txtFormul.Text += string.Format("<{0},{1}>", winSearcheAccountName.AccountCoding.Title,winSearcheAccountName.AccountCoding.Coding);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }



        private void grdFormuls_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csFormul).Row = e.Row.GetIndex() + 1;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            txtFormul.Focus();
            txtFormul.Select(txtFormul.Text.Length, 0);
            // Appends a closing parenthesis; the text is not checked for balanced brackets here.
            txtFormul.Text += ")";
        }

        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            txtFormul.Focus();
            txtFormul.Select(txtFormul.Text.Length, 0);
            // Appends an opening parenthesis.
            txtFormul.Text += "(";
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {

            txtFormul.Focus();
            txtFormul.Select(txtFormul.Text.Length, 0);
            // Appends the addition operator.
            txtFormul.Text += "+";
        }

        private void btnMines_Click(object sender, RoutedEventArgs e)
        {

            txtFormul.Focus();
            txtFormul.Select(txtFormul.Text.Length, 0);
            // Appends the subtraction operator.
            txtFormul.Text += "-";
        }

        private void btnZarb_Click(object sender, RoutedEventArgs e)
        {

            txtFormul.Focus();
            txtFormul.Select(txtFormul.Text.Length, 0);
            // Appends the multiplication operator.
            txtFormul.Text += "*";
        }

        private void btnTaghsim_Click(object sender, RoutedEventArgs e)
        {

            txtFormul.Focus();
            txtFormul.Select(txtFormul.Text.Length, 0);
            // Appends the division operator.
            txtFormul.Text += "/";
        }

        private void cmbTitleFormul_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void cmbTitleFormul_DropDownClosed(object sender, EventArgs e)
        {
            try
            {

                // Reacts only when the last item, "New", is chosen; picking a real title needs no
                // action until save.
                if (cmbTitleFormul.SelectedIndex == (cmbTitleFormul.Items.Count - 1))
                {
                    winAddFormulTitle winaddTitle = new winAddFormulTitle();
                    winaddTitle.ShowDialog();

                    // idLastSave above 0 means the dialog stored a new title, which then appears
                    // as a combo item because its formula text is still empty.
                    if (winaddTitle.idLastSave > 0)
                    {
                        LoadFormul();
                        int id;
                        // LoadFormul has replaced all combo items, so the new title is found again
                        // by parsing each Tag as an int; the placeholder and "New" Tags fail
                        // TryParse and are skipped.
                        cmbTitleFormul.SelectedItem = cmbTitleFormul.Items.Cast<ComboBoxItem>().Where(w => w.Tag != null && int.TryParse(w.Tag.ToString(), out id) && id == winaddTitle.idLastSave).FirstOrDefault();
                    }
                    else
                        cmbTitleFormul.SelectedIndex = 0;


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// ID of the formula being edited; 0 means the control is in add mode. menuEdit_Click sets
        /// it and btnEditFormul_Click clears it after a successful save.
        /// </summary>
        int idEdit = 0;
        private void btnDeleteFormul_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string Selected = txtFormul.Text;
                if (Selected != "")
                {
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }




        private void btnAddFormul_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When the check returns false, an error message is shown and nothing is saved.
                if (ClassSettings.CheckAccessUser(556) == false)
                {
                   csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Requires a real title (not the placeholder at 0 or "New" at the end) and
                // non-empty formula text.
                if (cmbTitleFormul.SelectedIndex > 0 && cmbTitleFormul.SelectedIndex < cmbTitleFormul.Items.Count - 1 && txtFormul.Text != "")
                {
                    // Writes the formula onto the existing title record rather than creating a
                    // record, so after LoadFormul that title leaves the combo and shows up in the
                    // grid.
                    var result = new InsertEditFormul().UpdateFormul(int.Parse(((ComboBoxItem)cmbTitleFormul.SelectedItem).Tag.ToString()), txtFormul.Text);
                    if (result == true)
                    {
                        txtFormul.Text = "";
                        LoadFormul();
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void menuEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFormuls.SelectedItem != null)
                {
                    // Enters edit mode: the selected row's title is shown in txbTitle and its text
                    // is loaded for editing, while the combo and add button are hidden so only
                    // btnEditFormul can save.
                    txbTitle.Text = (grdFormuls.SelectedItem as csFormul).Title;
                    idEdit = (grdFormuls.SelectedItem as csFormul).ID;
                    cmbTitleFormul.Visibility = System.Windows.Visibility.Hidden;
                    txtFormul.Text = (grdFormuls.SelectedItem as csFormul).formul;
                    btnAddFormul.Visibility = System.Windows.Visibility.Hidden;
                    btnEditFormul.Visibility = System.Windows.Visibility.Visible;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ClassSettings.CheckAccessUser(559) == false)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "توجه", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (grdFormuls.SelectedItem != null)
                {
                    // Asks for confirmation, with the formula's title placed between the two
                    // localized message parts.
                    if (csGartevelMessageBox.Show(string.Format(Lang.ChangLanguage("Message.WantFormula", "آیا میخواهید فرمول") + " {0} " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), (grdFormuls.SelectedItem as csFormul).Title), "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        var result = new InsertEditFormul().DeleteFormul((grdFormuls.SelectedItem as csFormul).ID);
                        if (result == true)
                        {
                            // After a successful delete, the row is removed from the bound list in
                            // place instead of reloading, and the grid is then rebound so it shows
                            // the change.
                            var _lst = grdFormuls.ItemsSource as List<csFormul>;
                            _lst.Remove(grdFormuls.SelectedItem as csFormul);
                            grdFormuls.ItemsSource = null;
                            grdFormuls.ItemsSource = _lst;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnEditFormul_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ClassSettings.CheckAccessUser(558) == false)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Runs only in edit mode with non-empty text, since idEdit is 0 otherwise.
                if (idEdit > 0 && txtFormul.Text != "")
                {
                    var result = new InsertEditFormul().UpdateFormul(idEdit, txtFormul.Text);
                    if (result == true)
                    {
                        // Updates the matching in-memory row instead of reloading from the
                        // database; the ID set in menuEdit_Click is expected to still be in the
                        // list.
                        var _lst = grdFormuls.ItemsSource as List<csFormul>;
                        var itm = _lst.Where(w => w.ID == idEdit).FirstOrDefault();
                        itm.formul = txtFormul.Text;
                        grdFormuls.ItemsSource = null;
                        grdFormuls.ItemsSource = _lst;
                        // Leaves edit mode by clearing idEdit and the text and by restoring the
                        // combo and add button, which returns the control to the state it had
                        // before menuEdit_Click.
                        txbTitle.Text = "";
                        idEdit = 0;
                        cmbTitleFormul.Visibility = System.Windows.Visibility.Visible;
                        txtFormul.Text = "";
                        btnAddFormul.Visibility = System.Windows.Visibility.Visible;
                        btnEditFormul.Visibility = System.Windows.Visibility.Hidden;
                    }

                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdFormuls_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }
        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFormuls.SelectedItem != null)
                {
                    // Evaluates the selected formula for a range from now to one day later; any
                    // non-empty result is reported as a correct formula and an empty one as wrong.
                    var result = new csAccountingCalcute().CalcuteFormul((grdFormuls.SelectedItem as csFormul).ID, DateTime.Now, DateTime.Now.AddDays(1), 0);
                    if (result.Count > 0)
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PatentedFormulaIsCorrect", "فرمول ثبت شده صحیح است"),Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    else
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PatentedFormulaIsWrong", "فرمول ثبت شده اشتباه است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAvgBenefit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                txtFormul.Focus();
                txtFormul.Select(txtFormul.Text.Length, 0);
                // Appends a token built from the button's own caption, in the form <caption,avg>.
                txtFormul.Text += string.Format("<{0},avg>",btnAvgBenefit.Content);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void btnFifoBenefit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                txtFormul.Focus();
                txtFormul.Select(txtFormul.Text.Length, 0);
                // Same as the average token, but ends in ",fifo".
                txtFormul.Text += string.Format("<{0},fifo>",btnFifoBenefit.Content);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }        }
    }


    /// <summary>
    /// Grid row model: ID and Title come from the Formul record, formul holds its text, and Row is
    /// the 1-based position set while rows load.
    /// </summary>
    public class csFormul
    {
        public int Row { get; set; }
        public int ID { get; set; }
        public string Title { get; set; }
        public string formul { get; set; }
    }

}
