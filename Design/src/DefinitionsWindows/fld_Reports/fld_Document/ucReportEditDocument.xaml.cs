/*
 * Shows the edit history of one accounting document. The constructor translates the control and
 * then calls LoadDocument. LoadDocument fetches the document and gathers its later versions
 * through GetAllEditDocument. It then lays out ucEditAccountingDocument views by how many versions
 * there are: a single view, one side-by-side comparison, or a first-versus-last comparison plus
 * one expandable comparison per edit step. The fourth argument to each viewer is true for every
 * version that has a later one and false for the newest.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Reports.fld_Document
{
    /// <summary>
    /// Interaction logic for ucReportEditDocument.xaml
    /// </summary>
    public partial class ucReportEditDocument : UserControl
    {

        private int DocumentID = 0;
        /// <summary>
        /// GetAllEditDocument fills this list of later versions during the single LoadDocument
        /// call, and nothing clears it.
        /// </summary>
        private List<AccountingDocument> lstAllDocument = new List<AccountingDocument>();

        public ucReportEditDocument(int _DocID)
        {
            DocumentID = _DocID;
            InitializeComponent();
            csLanguageManage Lang = new csLanguageManage();
            Lang.ConvertLanguage(this);
            LoadDocument();
        }


        private void LoadDocument()
        {
            try
            {
                var lstDocument = new List<AccountingDocument>();
                // lstDocument holds the requested document first and then its later versions.
                // Index 0 is therefore the original and the last index is the newest.
                var itmDocument = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_ID == DocumentID).FirstOrDefault();


                lstDocument.Add(itmDocument);
                GetAllEditDocument(DocumentID);
                if (lstAllDocument.Count > 0)
                {
                    // The later versions follow the original in ascending ID order.
                    var r1 = lstAllDocument.OrderBy(o => o.AccountingDocument_ID).ToList();
                    lstDocument.AddRange(r1);
                }
                // Only the original exists, so it is shown alone with no comparison.
                if (lstDocument.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    txbHeader.Text = "این سند حذف شده است";
                    ucEditAccountingDocument firstDocument = new ucEditAccountingDocument(lstDocument[0].AccountingDocument_ID, lstDocument[0].AccountingDocument_IDCode != null ? lstDocument[0].AccountingDocument_IDCode.Value : 0, true, false);
                    dkpShowEdit.Children.Add(firstDocument);
                }
                else if (lstDocument.Count == 2)
                {
                    // The format "#.##" rounds to two decimals and drops trailing zeros, so 125
                    // shows as "125" and 12.5 as "12.5".
                    txbHeader.Text = "تاریخچه اصلاحات سند شماره " + Convert.ToDecimal(itmDocument.AccountingDocument_Number).ToString("#.##");
                    dkpShowEdit.Children.Clear();
                    ucEditAccountingDocument firstDocument = new ucEditAccountingDocument(lstDocument[0].AccountingDocument_ID, lstDocument[0].AccountingDocument_IDCode != null ? lstDocument[0].AccountingDocument_IDCode.Value : 0, true, true);
                    ucEditAccountingDocument secondDocument = new ucEditAccountingDocument(lstDocument[1].AccountingDocument_ID, lstDocument[1].AccountingDocument_IDCode != null ? lstDocument[1].AccountingDocument_IDCode.Value : 0, true, false);
                    ucShowEditReport Show = new ucShowEditReport(firstDocument, secondDocument);
                    dkpShowEdit.Children.Add(Show);

                }
                else if (lstDocument.Count > 2)
                {
                    // The edit count is the number of versions minus one, so with 4 versions the
                    // header reports 3 steps.
                    txbHeader.Text = "تاریخچه اصلاحات سند شماره " + Convert.ToDecimal(itmDocument.AccountingDocument_Number).ToString("#.##") + " : این سند طی " + (lstDocument.Count - 1) + " مرحله ویرایش شده است";
                    dkpShowEdit.Children.Clear();
                    ucEditAccountingDocument firstDocument = new ucEditAccountingDocument(lstDocument[0].AccountingDocument_ID, lstDocument[0].AccountingDocument_IDCode != null ? lstDocument[0].AccountingDocument_IDCode.Value : 0, true, true);
                    ucEditAccountingDocument lastDocument = new ucEditAccountingDocument(lstDocument[lstDocument.Count - 1].AccountingDocument_ID, lstDocument[lstDocument.Count - 1].AccountingDocument_IDCode != null ? lstDocument[lstDocument.Count - 1].AccountingDocument_IDCode.Value : 0, true, false);
                    ucShowEditReport Show = new ucShowEditReport(firstDocument, lastDocument);
                    dkpShowEdit.Children.Add(Show);
                    lsbAllEditDoc.Items.Clear();
                    // Step i compares version i-1 with version i. With 4 versions the expanders
                    // compare 0–1, 1–2 and 2–3. Only index 3 gets false, because (4 - 3) > 1 does
                    // not hold.
                    for (int i = 1; i < lstDocument.Count; i++)
                    {
                        Expander exp = new Expander() { Header = "مرحله " + i, MaxHeight = 500 };
                        exp.Expanded += Expander_Expanded;
                        DockPanel dck = new DockPanel();
                        ucEditAccountingDocument firstEditDocument = new ucEditAccountingDocument(lstDocument[i - 1].AccountingDocument_ID, lstDocument[i - 1].AccountingDocument_IDCode != null ? lstDocument[i - 1].AccountingDocument_IDCode.Value : 0, true, true);
                        ucEditAccountingDocument scoondEditDocument = new ucEditAccountingDocument(lstDocument[i].AccountingDocument_ID, lstDocument[i].AccountingDocument_IDCode != null ? lstDocument[i].AccountingDocument_IDCode.Value : 0, true, (lstDocument.Count - i) > 1);
                        ucShowEditReport ShowEdit = new ucShowEditReport(firstEditDocument, scoondEditDocument);
                        dck.Children.Add(ShowEdit);
                        exp.Content = dck;
                        lsbAllEditDoc.Items.Add(exp);
                    }

                }
                // The view is logged with the document's ID and code after any of the three
                // layouts. An exception earlier in the method skips the logging and goes to
                // ClassExceptions.
                new ClassSettings().SaveLog(287, itmDocument.AccountingDocument_ID, itmDocument.AccountingDocument_IDCode);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each time an expander opens, this sets its width to the current width of the main
        /// comparison panel and indents it 35 units from the left.
        /// </summary>
        private void Expander_Expanded(object sender, System.Windows.RoutedEventArgs e)
        {
            (sender as Expander).Width = dkpShowEdit.ActualWidth;
            (sender as Expander).Margin = new System.Windows.Thickness(35, 0, 0, 0);
        }
        /// <summary>
        /// Follows the chain one link at a time. The document whose RecycleID equals the given ID
        /// is the next version, so it is added and then searched for in turn, until nothing
        /// matches. For example, with 10 → 11 → 12, the call for 10 adds 11 and 12. Only the first
        /// match per ID is followed. An exception at any depth is reported and ends the walk there,
        /// keeping the versions already added.
        /// </summary>
        private void GetAllEditDocument(int DocumentID)
        {
            try
            {

               var  itmDocument = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_RecycleID == DocumentID).FirstOrDefault();
                if (itmDocument != null)
                {
                    lstAllDocument.Add(itmDocument);
                    GetAllEditDocument(itmDocument.AccountingDocument_ID);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
