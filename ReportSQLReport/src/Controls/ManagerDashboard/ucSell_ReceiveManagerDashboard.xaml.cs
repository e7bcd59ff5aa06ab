/*
 * A WPF dashboard control that clears its figures on creation and reloads them from the button
 * using a chosen date range. The two query methods total debtor minus creditor amounts on
 * accounting document details, skipping recycled documents and keeping only documents whose date
 * falls in the range. One matches a single exact coding, the other every coding that begins with
 * the given digits. Clicking the button stores the selected dates in the fields and then calls
 * Search.
 */
using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.ManagerDashboard
{
    public partial class ucSell_ReceiveManagerDashboard : UserControl
    {
        /// <summary>
        /// Date-only bounds from the pickers, where null leaves that side of the range open; the
        /// query methods take their bounds as parameters whose names hide these fields.
        /// </summary>
        DateTime? StartDate;
        DateTime? EndDate;
        public ucSell_ReceiveManagerDashboard()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that grd is already assigned.
            ResetForm();
        }
        void ResetForm() 
        {
            foreach (var item in FindVisualChildren<TextBlock>(grd))
            {
                // Only named TextBlocks are zeroed; unnamed ones keep their text.
                if (item.Name != "")
                    item.Text = "0";
            }
        }
        /// <summary>
        /// Walks depth-first, yielding each match before its descendants, and still searches inside
        /// matches; a null root yields nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
        #region .انرژات
        /// <summary>
        /// Filtering on one coding leaves at most one group, so FirstOrDefault takes its total or
        /// falls back to 0; for example, rows of debtor 100 and creditor 30 give 70, and null
        /// amounts count as 0.
        /// </summary>
        decimal CalcFunc(long? saleCoding, AccountingDataContextDataContext dbCon, DateTime? StartDate, DateTime? EndDate)
        {
            return

                    (from a in dbCon.AccountingDocuments
                     join ad in dbCon.AccountingDocDetails on a.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID
                     where (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null)
                                && ad.AccountingDocDetail_Coding == (saleCoding)
                                    && (StartDate == null || a.AccountingDocument_DateDoc.Value.Date >= StartDate)
                              && (EndDate == null || a.AccountingDocument_DateDoc.Value.Date <= EndDate)
                     group ad by ad.AccountingDocDetail_Coding into gj
                     select new
                     {
                         Amount = gj.Sum(p => ((p.AccountingDocDetail_DebtorAmount ?? 0) - (p.AccountingDocDetail_CreditorAmount ?? 0)))
                     }).FirstOrDefault()?.Amount ?? 0;

        }
        decimal CalcRemain_subCoding(long saleCoding, AccountingDataContextDataContext dbCon, DateTime? StartDate, DateTime? EndDate)
        {

            // Rows are grouped per full coding, and the sums of all groups are added together.
            return

                    (from a in dbCon.AccountingDocuments
                     join ad in dbCon.AccountingDocDetails on a.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID
                     where (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null)
                                && ad.AccountingDocDetail_Coding.ToString().StartsWith(saleCoding.ToString())
                                    && (StartDate == null || a.AccountingDocument_DateDoc.Value.Date >= StartDate)
                              && (EndDate == null || a.AccountingDocument_DateDoc.Value.Date <= EndDate)
                     group ad by ad.AccountingDocDetail_Coding into gj
                     select new
                     {
                         Amount = gj.Sum(p => ((p.AccountingDocDetail_DebtorAmount ?? 0) - (p.AccountingDocDetail_CreditorAmount ?? 0)))
                     }).Sum(x => (decimal?)x.Amount) ?? 0;

        }
        #endregion
        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            // Taking Date drops the time, so both bounds include whole days.
            StartDate = dtpStart.SelectedDateTime?.Date;
            EndDate = dtpEnd.SelectedDateTime?.Date;
            Search();
        }
    }
}
