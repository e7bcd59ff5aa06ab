/*
 * Builds a view of a bank document's change history, treating it as deleted when the manager's
 * deletion list has entries and as edited otherwise. The constructor stores the selected report
 * row and immediately calls loadedReport with its ID. loadedReport asks
 * ReportDocumentBankManagement for the document and its edit records and joins them into one
 * ordered list. It then fills dkpShowEdit with a summary view and lsbAllEditBankOp with one
 * Expander per consecutive pair of entries. Errors raised while building are handed to the shared
 * exception handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Parameter = SharedDLL.Parameter;

namespace Report.SQLReport.Controls.Daftar
{
    /// <summary>
    /// Interaction logic for UcReportBank_Check_Sandogh.xaml
    /// </summary>
    public partial class UcReportBank_Check_Sandogh : UserControl
    {
        /// <summary>
        /// Row chosen by the caller; its ID drives loading and its DocumentNum appears in the
        /// header text.
        /// </summary>
        private SharedDLL.fld_ControlClass.fld_Bank.csBankOperationReport SelectDocument;
        public UcReportBank_Check_Sandogh(SharedDLL.fld_ControlClass.fld_Bank.csBankOperationReport _selected)
        {
            InitializeComponent();
            SelectDocument = _selected;
            // Loading happens in the constructor, so the control is fully populated as soon as it
            // is created.
            loadedReport(SelectDocument.ID);
        }

        private void loadedReport(int bankid)
        {
            try
            {


            ReportDocumentBankManagement reportDocumentBankManagement = new ReportDocumentBankManagement();
            // GetAllEditBank fills lstAllEditDocumentDel and lstAllEditDocument, which are both
            // read below, so it must run before the branch.
            reportDocumentBankManagement.GetAllEditBank(bankid);
            // A non-empty deletion list selects the deleted-document layout; otherwise the
            // edited-document layout is used.
            if (reportDocumentBankManagement.lstAllEditDocumentDel.Count >= 1)//حذف کلی
            {
                dkpShowEdit.Children.Clear();
                var bankoperationlist = reportDocumentBankManagement.getDocument(bankid);
                var bankdefultlist = from k in reportDocumentBankManagement.lstAllEditDocument
                                     orderby k.BankOperation_ID
                                     select k;
                // getDocument's entries come first, followed by the edits sorted by
                // BankOperation_ID, so later indexes hold later states.
                bankoperationlist.AddRange(bankdefultlist);
                // Counts steps as transitions between entries; for example, 4 entries give 3
                // steps, and a single entry gives 0, which selects the shorter header.
                var edit = bankoperationlist.Count - 1;
                if (edit > 0) txbHeader.Text = string.Format(" این سند به شماره{0} طی {1} مرحله ویرایش حذف شده است ", SelectDocument.DocumentNum.ToString("#.#"), bankoperationlist.Count - 1);
                if (edit == 0) txbHeader.Text = " این سند به شماره" + SelectDocument.DocumentNum.ToString("#.#") + " حذف شده است ";
                // In the deleted layout only the final entry is shown on top, passed with the
                // extra argument 1.
                ucReportRemoveDocumentBank ucbefore = new ucReportRemoveDocumentBank(bankoperationlist[bankoperationlist.Count - 1].BankOperation_ID, 1);
                dkpShowEdit.Children.Add(ucbefore);
                if (bankoperationlist.Count > 1)
                {
                    // Each j pairs entry j-1 with entry j; with 4 entries this creates steps 1 to
                    // 3, comparing 0→1, 1→2 and 2→3.
                    for (int j = 1; j < bankoperationlist.Count(); j++)
                    {
                        Expander exp = new Expander
                        {
                            Header = "مرحله " + j
                        };
                        DockPanel dkp = new DockPanel();
                        ucReportRemoveDocumentBank ucreportbefore = new ucReportRemoveDocumentBank(bankoperationlist[j - 1].BankOperation_ID);
                        ucReportRemoveDocumentBank ucreportafter = new ucReportRemoveDocumentBank(bankoperationlist[j].BankOperation_ID);
                        UcShowEditReport ucedit = new UcShowEditReport(ucreportbefore, ucreportafter);
                        dkp.Children.Add(ucedit);
                        exp.Content = dkp;
                        lsbAllEditBankOp.Children.Add(exp);

                    }
                }
            }
            else
            {
                dkpShowEdit.Children.Clear();
                var bankoperationlist = reportDocumentBankManagement.getDocument(bankid);
                var bankdefultlist = from k in reportDocumentBankManagement.lstAllEditDocument
                                     orderby k.BankOperation_ID
                                     select k;
                bankoperationlist.AddRange(bankdefultlist);
                var edit = bankoperationlist.Count - 1;
                if (edit > 0) txbHeader.Text = string.Format(" این سند به شماره{0} طی {1} مرحله ویرایش  شده است ", SelectDocument.DocumentNum.ToString("#.#"), bankoperationlist.Count - 1);
                if (edit == 0) txbHeader.Text = " این سند به شماره" + SelectDocument.DocumentNum.ToString("#.#") + " ویرایش  شده است ";
                // The top view compares the first state with the last state across the whole
                // history.
                ucReportRemoveDocumentBank ucbefore = new ucReportRemoveDocumentBank(bankoperationlist[0].BankOperation_ID);
                ucReportRemoveDocumentBank ucafter = new ucReportRemoveDocumentBank(bankoperationlist[bankoperationlist.Count - 1].BankOperation_ID);
                UcShowEditReport ucedititem = new UcShowEditReport(ucbefore, ucafter);
                dkpShowEdit.Children.Add(ucedititem);
                // Requires more than two entries, because with exactly two the top view already
                // shows the only step.
                if (bankoperationlist.Count > 2)
                {
                    for (int j = 1; j < bankoperationlist.Count(); j++)
                    {
                        Expander exp = new Expander
                        {
                            Header = "مرحله " + j
                        };
                        DockPanel dkp = new DockPanel();
                        ucReportRemoveDocumentBank ucreportbefore = new ucReportRemoveDocumentBank(bankoperationlist[j - 1].BankOperation_ID);
                        ucReportRemoveDocumentBank ucreportafter = new ucReportRemoveDocumentBank(bankoperationlist[j].BankOperation_ID);
                        UcShowEditReport ucedit = new UcShowEditReport(ucreportbefore, ucreportafter);
                        dkp.Children.Add(ucedit);
                        exp.Content = dkp;
                        lsbAllEditBankOp.Children.Add(exp);

                    }
                }
            }

            }
            catch (Exception ex)
            {
                
                // Any exception from loading or building the controls is passed on with the
                // configured server name, and the control keeps whatever was added before the
                // failure.
                SharedDLL.ClassExceptions.exeption(ex, Parameter.servername);
            }
        }
    }
}
