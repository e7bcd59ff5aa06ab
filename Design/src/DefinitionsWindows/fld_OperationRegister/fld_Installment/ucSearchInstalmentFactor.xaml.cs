/*
 * Lists installment sales factors that match a filter, and opens a chosen factor for editing in a
 * new closable tab. SearchFactor builds a condition text from the factor number, customer, number
 * range and visitor inputs. It passes that text, along with the two picked dates, to
 * GetInstallmentFactor and binds the result to lsvFactor. The visitor combo keeps a placeholder at
 * index 0 and a "new" entry at its last index. Picking that entry opens a visitor-definition
 * dialog and then rebuilds the combo. The key handlers move focus through the inputs, so the form
 * can be used from the keyboard.
 */
#region Using Directives

using AccountingDataContext;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

#endregion Using Directives

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Installment
{
    /// <summary>
    /// Interaction logic for ucSearchInstalmentFactor.xaml
    /// </summary>
    public partial class ucSearchInstalmentFactor : UserControl
    {
        /// <summary>
        /// Shared by every search; each call to SearchFactor queries through this instance.
        /// </summary>
        private GetInstallment LoadOperation = new GetInstallment();
        /// <summary>
        /// Resolves UI text by key; the second argument is the fallback text.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// LoadComboVisitor must run before SearchFactor, because the search reads
        /// cmbVisitor.SelectedIndex. After loading, that index is 0, so the first search has no
        /// visitor filter.
        /// </summary>
        public ucSearchInstalmentFactor()
        {
            try
            {
                InitializeComponent();
                LoadComboVisitor();
                SearchFactor();
            }
            catch (Exception ex)
            {
                // Errors are passed to ClassExceptions.exeption instead of being thrown, so the
                // control is still created if loading or searching fails.
                ClassExceptions.exeption(ex, "");
            }
        }

        #region SearchFactor

        /// <summary>
        /// Each active filter adds one parenthesised clause, and clauses are joined with " and ".
        /// For example, factor number "125" plus the visitor whose Tag is 7 gives
        /// "(Factor_FactorNum = 125) and  (Factor_VisitorID = 7)". With no filters the condition
        /// stays empty.
        /// </summary>
        private void SearchFactor()
        {
            try
            {
                List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> csFactor = new List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor>();
                string _condition = "";
                decimal _DeclearNumber;
                // Text that does not parse as a decimal is ignored, so no number filter is added.
                if (txtFactorNum.Text.Trim() != "" && decimal.TryParse(txtFactorNum.Text.Trim(), out _DeclearNumber))
                    _condition = "(Factor_FactorNum = " + _DeclearNumber + ")";

                // Both checks must hold. CustomerFrm must hold a customer ID above 0, and
                // cmbCustomer must be past index 0; cmbCustomer_DropDownClosed keeps the two in
                // step.
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
                {
                    if (_condition != "")
                        _condition += " and ";
                    _condition += " (Factor_CustomerID = " + CustomerFrm.CustomerCode.Customer_ID + ")";
                }

                decimal _StartNum, _EndNum;
                // The range is added only when both bounds parse; a single bound alone is ignored.
                // Equal bounds match exactly that number.
                if (decimal.TryParse(txtStartNum.Text, out _StartNum) && decimal.TryParse(txtEndNum.Text, out _EndNum))
                {
                    if (_StartNum > _EndNum)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                        // Returning here leaves lsvFactor showing the results of the previous
                        // search.
                        return;
                    }

                    if (_condition != "")
                        _condition += " and ";
                    _condition += " (Factor_FactorNum >= " + _StartNum + " and Factor_FactorNum <= " + _EndNum + ")";
                }

                // Index 0 is the placeholder. Any other selected item adds its Tag, converted to
                // int, as the visitor ID.
                if (cmbVisitor.SelectedIndex > 0)
                {
                    if (_condition != "")
                        _condition += " and ";
                    _condition += " (Factor_VisitorID = " + Convert.ToInt32((cmbVisitor.SelectedItem as ComboBoxItem).Tag) + ")";
                }
                DateTime? StartDate;
                DateTime? EndtDate;
                // The dates are not written into the condition text; they are passed to
                // GetInstallmentFactor as separate arguments, even when null.
                StartDate = dtpStart.SelectedDateTime;
                EndtDate = dtpEnd.SelectedDateTime;

                // The old ItemsSource is detached before the new result list is assigned.
                lsvFactor.ItemsSource = null;
                lsvFactor.ItemsSource = LoadOperation.GetInstallmentFactor(StartDate, EndtDate, _condition);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter in the factor-number box runs the search directly.
        /// </summary>
        private void txtFactorNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    SearchFactor();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion SearchFactor

        #region LoadComboVisitor

        /// <summary>
        /// Rebuilds the combo in a fixed layout: the placeholder (Tag 0), then the visitors from
        /// LoadVisitor, then the "new" entry (Tag 0). Other handlers treat the last index as "new",
        /// so that entry must stay last.
        /// </summary>
        private void LoadComboVisitor()
        {
            cmbVisitor.Items.Clear();

            cmbVisitor.Items.Add(new ComboBoxItem()
            {
                Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                Tag = 0,
                VerticalContentAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Center,
            });
            foreach (ComboBoxItem cmbitem in new SharedDLL.LoadComboBoxes().LoadVisitor())
            {
                cmbVisitor.Items.Add(cmbitem);
            }
            ComboBoxItem cmbitemNewVisitor = new ComboBoxItem();
            cmbitemNewVisitor.Content = Lang.ChangLanguage("General.New", "جدید");
            cmbitemNewVisitor.Tag = 0;
            cmbVisitor.Items.Add(cmbitemNewVisitor);

            // Every rebuild resets the selection to the placeholder.
            cmbVisitor.SelectedIndex = 0;
        }

        #endregion LoadComboVisitor

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            SearchFactor();
        }

        /// <summary>
        /// Opens only when a row is selected. The new tab's header shows the translated label and
        /// the number with group separators, for example 12345 becomes "12,345".
        /// </summary>
        private void ShowFactor()
        {
            try
            {
                if (lsvFactor.SelectedItem != null)
                {
                    // The selected item is cast to csFactor, the row type that
                    // GetInstallmentFactor's result is expected to hold.
                    decimal Factor_Num = Convert.ToDecimal((lsvFactor.SelectedItem as csFactor).factorNumber);
                    // The editor receives the factor's ID and its number, along with fixed values
                    // for the remaining arguments.
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor _SearchJournal = new fld_Edits.fld_SellBuy.ucEditFactor((lsvFactor.SelectedItem as csFactor).factorID, 40, Factor_Num, true, false, false, false);
                    TabItem tabitme = new TabItem();
                    // The closable header is given both tbcMain and the tab item it belongs to.
                    DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab TabItemtxt = new DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tabitme);
                    TabItemtxt.lblName.Content = Lang.ChangLanguage("General.SellInstalment", "فروش اقساطی") + " " + Factor_Num.ToString("#,##");
                    tabitme.Header = TabItemtxt;
                    tabitme.Content = _SearchJournal;
                    // The tab is marked selected before it is added, so it becomes the visible tab
                    // at once.
                    tabitme.IsSelected = true;
                    tbcMain.Items.Add(tabitme);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter on the list does the same as a double-click.
        /// </summary>
        private void lsvFactor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                ShowFactor();
        }

        private void lsvFactor_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowFactor();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Closing the dropdown on the last ("new") entry opens the visitor-definition dialog.
        /// </summary>
        private void cmbVisitor_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbVisitor.SelectedIndex == cmbVisitor.Items.Count - 1)
                {
                    btnNewVisitor();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region btnNewVisitor

        /// <summary>
        /// Shows ucVisitorDefinition in a modal window that uses this control's font. When
        /// idVisitorSave is not 0 after the dialog closes, the combo is reloaded and the item whose
        /// Tag equals that ID is selected. Otherwise the selection goes back to the placeholder, so
        /// the "new" entry does not stay selected.
        /// </summary>
        private void btnNewVisitor()
        {
            try
            {
                DefinitionsWindows.fld_Definitions.fld_People.ucVisitorDefinition _visitor = new fld_Definitions.fld_People.ucVisitorDefinition(true);
                Window w = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = _visitor };
                w.FontFamily = this.FontFamily;
                w.FontSize = this.FontSize;
                w.ShowDialog();
                if (_visitor.idVisitorSave != 0)
                {
                    LoadComboVisitor();
                    // If no item's Tag matches, FirstOrDefault returns null and the combo is left
                    // with no selection.
                    cmbVisitor.SelectedItem = cmbVisitor.Items.Cast<ComboBoxItem>().Where(item => item.Tag != null && Convert.ToInt32(item.Tag) == _visitor.idVisitorSave).FirstOrDefault();
                    cmbVisitor.UpdateLayout();
                }
                else
                {
                    cmbVisitor.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion btnNewVisitor

        /// <summary>
        /// Tab or Enter on the "new" entry opens the dialog. On any other entry with the dropdown
        /// closed, they move focus to dtpStart and consume the key. Space opens or closes the
        /// dropdown. Exceptions here are swallowed without being reported.
        /// </summary>
        private void cmbVisitor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Enter)
                {
                    if (cmbVisitor.SelectedIndex == cmbVisitor.Items.Count - 1)
                    {
                        btnNewVisitor();
                    }
                    else
                    {
                        if (!cmbVisitor.IsDropDownOpen)
                        {
                            dtpStart.Focus();
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Space)
                {
                    cmbVisitor.IsDropDownOpen = !cmbVisitor.IsDropDownOpen;
                    e.Handled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Tab with the dropdown closed moves on to the next control. With it open, Tab sends focus
        /// to CustomerFrm's search box. Space toggles the dropdown and focuses that search box when
        /// it opens. Enter and Down act like Tab only while the dropdown is closed. Up with the
        /// dropdown closed is consumed and does nothing.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab)
                {
                    if (!cmbCustomer.IsDropDownOpen)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                    else
                    {
                        CustomerFrm.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    cmbCustomer.IsDropDownOpen = !cmbCustomer.IsDropDownOpen;
                    if (cmbCustomer.IsDropDownOpen)
                    {
                        CustomerFrm.txtSearchCuName.Focus();
                    }
                    e.Handled = true;
                }
                else if (e.Key == Key.Enter)
                {
                    if (!cmbCustomer.IsDropDownOpen)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if (!cmbCustomer.IsDropDownOpen)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if (!cmbCustomer.IsDropDownOpen)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from whatever element
        /// has focus now. Nothing happens if the focused element is not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {

                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {


                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Same as GoToNextTab, but moves focus in the reverse direction.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {

                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Tab from the factor-number box opens the customer dropdown and focuses its search box,
        /// instead of the normal focus move.
        /// </summary>
        private void txtFactorNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab)
                {
                    cmbCustomer.IsDropDownOpen = true;
                    CustomerFrm.txtSearchCuName.Focus();
                    e.Handled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Opening the dropdown clears the selection; cmbCustomer_DropDownClosed sets it again when
        /// the dropdown closes.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            cmbCustomer.UpdateLayout();

        }

        /// <summary>
        /// Sets index 1 when CustomerFrm holds a customer and index 0 otherwise. SearchFactor's
        /// customer filter needs an index above 0, so only a picked customer turns that filter on.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (CustomerFrm.CustomerCode.Customer_ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
            else
            {
                cmbCustomer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Enter moves on to the next control, like Tab.
        /// </summary>
        private void txtStartNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                GoToNextTab();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Enter-to-next behaviour as txtStartNum.
        /// </summary>
        private void txtEndNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                GoToNextTab();
                e.Handled = true;
            }
        }

        private void cmbVisitor_DropDownOpened(object sender, EventArgs e)
        {
        }
    }
}
