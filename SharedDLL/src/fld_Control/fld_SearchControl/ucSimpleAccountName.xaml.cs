/*
 * Shows account codings in a list view and narrows them as the user types, keeping the chosen
 * coding in SelectCodingSimple. An empty search box reloads the full set through
 * GetCoding.LoadCodingSimple into lstAllCoding. Any other text filters that cached list without
 * reloading. Clicking or moving through the list updates the selection and the caption. Pressing
 * Enter passes the choice to the host in frmPassSimple by calling its public SelectItem method
 * through reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DocumentEngine.OperationLoad;

namespace SharedDLL.fld_Control.fld_SearchControl
{
    /// <summary>
    /// Interaction logic for ucSimpleAccountName.xaml
    /// </summary>
    public partial class ucSimpleAccountName : UserControl
    {
        /// <summary>
        /// Host that receives the choice: it must be a Window or UserControl with a public
        /// parameterless SelectItem method, or Enter does nothing.
        /// </summary>
        public object frmPassSimple;
        /// <summary>
        /// Cache that filtering runs against; it is refilled only when the search box is empty.
        /// </summary>
        List<csCoding> lstAllCoding = new List<csCoding>();
        /// <summary>
        /// Last chosen coding, written by selection changes and SelectListWithCoding and read by
        /// closeInAnotherform.
        /// </summary>
        public csCoding SelectCodingSimple = new csCoding();
        public bool canSelectHeader = false;

        public ucSimpleAccountName()
        {
            InitializeComponent();
            // In the designer no data is loaded, so the control can render without a database.
            if (DesignerProperties.GetIsInDesignMode(this)) return;
            // The box is empty at this point, so this takes the reload branch and fills
            // lstAllCoding.
            SearchCoding();
            txtSearchCoding.Focus();
        }
        public csCoding SelectListWithCoding(Int64 _coding)
        {

            // Returns null without touching the list when the coding is absent or the cache has
            // not been loaded.
            csCoding Tmp = lstAllCoding.Where(w => w.Coding == _coding).FirstOrDefault();
            try
            {
                if (Tmp == null) return Tmp;

                lsvAccounting.SelectedItem = Tmp;
                txbCodingName.Text = Tmp.Title + " " + Tmp.Coding;
                SelectCodingSimple = Tmp;
                txbCodingName.Text = SelectCodingSimple.Title + " " + SelectCodingSimple.Coding;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Tmp;
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            txtSearchCoding.Focus();
        }

        private void GroupBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down)
                {
                    lsvAccounting.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearchCoding_TextChanged(object sender, TextChangedEventArgs e)
        {
            SearchCoding();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            SearchCoding();
        }

        public void SearchCoding()
        {
            try
            {
                // Whitespace-only text counts as empty and triggers a reload, not a filter.
                if (txtSearchCoding.Text.Trim() != "")
                {
                    // The match key is the coding digits followed by the title, with Arabic yeh
                    // and kaf replaced by their Persian forms, then lowercased. For example,
                    // coding 1101 with title "Cash" gives "1101cash", so typing "01c" matches it.
                    List<csCoding> lst = lstAllCoding.Where(w => (w.Coding + w.Title.Replace('ي', 'ی').Replace('ك', 'ک')).ToLower().Contains(txtSearchCoding.Text.ToLower())).ToList();
                    // Resetting to null first makes the list view rebind even when the same list
                    // instance is assigned again.
                    lsvAccounting.ItemsSource = null;
                    lsvAccounting.ItemsSource = lst;
                }
                else
                {
                    lstAllCoding = new GetCoding().LoadCodingSimple();
                    lsvAccounting.ItemsSource = null;
                    // Clears the list selection; SelectCodingSimple keeps its previous value.
                    lsvAccounting.SelectedItem = null;
                    lsvAccounting.ItemsSource = lstAllCoding;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvAccounting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Resetting ItemsSource raises this with no item; the guard keeps the previous
                // choice instead of nulling it.
                if (lsvAccounting.SelectedItem != null)
                {
                    SelectCodingSimple = lsvAccounting.SelectedItem as csCoding;
                    txbCodingName.Text = SelectCodingSimple.Title + " " + SelectCodingSimple.Coding;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void lsvAccounting_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    // Called directly with a null event argument so SelectCodingSimple matches the
                    // highlighted item before it is handed off.
                    lsvAccounting_SelectionChanged(lsvAccounting, null);
                    lsvAccounting.Focus();
                    if (lsvAccounting.SelectedItem != null)
                    {
                        closeInAnotherform();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void closeInAnotherform()
        {
            try
            {
                if (frmPassSimple != null)
                {
                    // Codings below 10 are refused with a warning: coding 5 is blocked, while
                    // coding 10 goes through.
                    if (SelectCodingSimple.Coding < 10)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show("سر گروه اصلی را نمی توان انتخاب کرد", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    UserControl uc = frmPassSimple as UserControl;
                    Window OwnerForm = frmPassSimple as Window;
                    if (lsvAccounting.SelectedItem != null && OwnerForm != null)
                    {
                        // Looks up a public method named SelectItem on the host's runtime type. If
                        // the host has several overloads of that name, the lookup throws and the
                        // exception handler logs it.
                        System.Reflection.MethodInfo showMethod = frmPassSimple.GetType().GetMethod("SelectItem");
                        if (showMethod != null)
                        {
                            showMethod.Invoke(frmPassSimple, null);
                        }
                    }
                    else if (lsvAccounting.SelectedItem != null && uc != null)
                    {
                        // call object from outside
                        System.Reflection.MethodInfo showMethod = frmPassSimple.GetType().GetMethod("SelectItem");
                        if (showMethod != null)
                        {
                            showMethod.Invoke(frmPassSimple, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
    }
}
