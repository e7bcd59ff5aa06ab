/*
 * Shows the highest document number, fixed number, document date and set date stored for
 * accounting documents, then renumbers a chosen range of them. The user picks which number to
 * rewrite and a start value, and selects a range by document date, set date or document number.
 * The matching documents that are not marked recycled are numbered consecutively in range order
 * and saved. The control then replaces itself with a new instance so the shown maxima are read
 * again.
 */
using Design.Classes;
using DataBase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using AsanControls;

namespace Design.DefinitionsWindows.fld_Settings.fld_Standard
{
    public partial class ucSortDocumentNumber : UserControl
    {
        public ucSortDocumentNumber()
        {
            InitializeComponent();
            // Runs during construction, so every new instance shows the current database maxima.
            LoadData();
        }

        void LoadData()
        {
            try
            {
                // The maxima cover all documents, recycled ones included; with no rows or only
                // null values the number falls back to 0.
                decimal mxCodeIdentity = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Max(m => m.AccountingDocument_IDCode) ?? 0;
                decimal mxFixNuberIdentity = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Max(m => m.AccountingDocument_FixedNumber) ?? 0;
                DateTime? mxDocDate = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Max(m => m.AccountingDocument_DateDoc);
                DateTime? mxDocDateFrom = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Max(m => m.AccountingDocument_DateSet);
                // The "#.##" format prints 0 as an empty string and drops trailing zeros, so 125
                // shows as "125" and 12.5 as "12.5".
                txbLastDocumentNumber.Text = mxCodeIdentity.ToString("#.##");
                txbLastDocumentFixNumber.Text = mxFixNuberIdentity.ToString("#.##");
                txbLastDocumentDate.Text = mxDocDate == null ? "" : mxDocDate.Value.ToShortDateString();
                txbLastDocumentDateSet.Text = mxDocDateFrom == null ? "" : mxDocDateFrom.Value.ToShortDateString();
                // Index 0 makes the renumbering rewrite the fixed number; any other index rewrites
                // the document number.
                cmbSortField.SelectedIndex = 0;
                txtFromNumber.Text = "";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Renumbers the selected range, saves the changes, then reopens the control.
        /// </summary>
        void btnDoIt_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal startNumber;
                decimal rangeStart;
                decimal endNumber;
                // An empty or non-numeric start value stops here with an error, before any
                // confirmation or query.
                if (!decimal.TryParse(txtFromNumber.Text, out startNumber))
                {
                    csAsanMessageBox.Show("شماره شروع مرتب سازی را وارد کنید", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                    txtFromNumber.Focus();
                    return;
                }

                if (csAsanMessageBox.Show("مرتب سازی " + (cmbSortField.SelectedItem as ComboBoxItem).Content.ToString() + " انجام شود؟ ", "پیام", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    IQueryable<AccountingDocument> dbQ = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null);
                    // Only the first checked option with complete inputs is used, and it also sets
                    // the numbering order. Date bounds compare whole days and include both ends.
                    // If no option is fully filled in, the method returns without changing or
                    // reporting anything.
                    if (rdbByDate.IsChecked == true && dtpStartDate.SelectedDateTime.HasValue && dtpEndDate.SelectedDateTime.HasValue)
                        dbQ = dbQ.Where(w => w.AccountingDocument_DateDoc.Value.Date >= dtpStartDate.SelectedDateTime.Value.Date
                                && w.AccountingDocument_DateDoc.Value.Date <= dtpEndDate.SelectedDateTime.Value.Date)
                            .OrderBy(o => o.AccountingDocument_DateDoc);
                    else if (rdbByDateSet.IsChecked == true && dtpStartDateSet.SelectedDateTime.HasValue && dtpEndDateSet.SelectedDateTime.HasValue)
                        dbQ = dbQ.Where(w => w.AccountingDocument_DateSet.Value.Date >= dtpStartDateSet.SelectedDateTime.Value.Date
                                && w.AccountingDocument_DateSet.Value.Date <= dtpEndDateSet.SelectedDateTime.Value.Date)
                            .OrderBy(o => o.AccountingDocument_DateSet);
                    else if (rdbByNumber.IsChecked == true && decimal.TryParse(txtStartNum.Text, out rangeStart) && decimal.TryParse(txtEndNum.Text, out endNumber))
                        dbQ = dbQ.Where(w => w.AccountingDocument_IDCode >= rangeStart
                            && w.AccountingDocument_IDCode <= endNumber)
                            .OrderBy(o => o.AccountingDocument_IDCode);
                    else
                        return;

                    // Each document in range order takes the next value: with start 100 and three
                    // documents they get 100, 101 and 102.
                    if (cmbSortField.SelectedIndex == 0)
                    {
                        foreach (AccountingDocument doc in dbQ)
                        {
                            doc.AccountingDocument_FixedNumber = startNumber;
                            startNumber++;
                        }
                    }
                    else
                    {
                        foreach (AccountingDocument doc in dbQ)
                        {
                            doc.AccountingDocument_IDCode = startNumber;
                            startNumber++;
                        }
                    }

                    // The assignments only change the loaded objects; nothing reaches the database
                    // until this call.
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    csAsanMessageBox.Show("مرتب سازی انجام شد", "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                    // The new instance is built after the save, so its constructor shows the
                    // updated maxima.
                    ucSortDocumentNumber uc = new ucSortDocumentNumber();
                    StaticVariable.mainWindows.closeWin(this, true);
                    StaticVariable.mainWindows.openWindowModel(uc);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbSortField_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
    }
}
