/*
 * Shows the edit history of one bank operation in a WPF control. The constructor stores the
 * operation ID and calls LoadBankOperation, which reads that operation and lets GetAllEditBank
 * walk the chain of later versions into two list fields. It then picks a layout from the chain
 * length and from whether the chain's last record is recycled. Each comparison pairs two
 * ucEditBankOperation views inside a ucShowEditReport, placed in dkpShowEdit or in expanders under
 * lsbAllEditBankOp. Errors go to SharedDLL.ClassExceptions and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Data;
using System.Windows.Threading;
using SharedDLL;
using DataBase;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bank
{
    /// <summary>
    /// Interaction logic for ucReportEditBank.xaml
    /// </summary>
    public partial class ucReportEditBank
    {
        private int BankOpID;
        /// <summary>
        /// Later versions in chain order, filled by GetAllEditBank; it is never cleared, so it
        /// relies on one load per instance.
        /// </summary>
        private List<BankOperation> lstAllEditDocument = new List<BankOperation>();
        /// <summary>
        /// Holds at most one record: the chain's last version, or the starting operation when
        /// nothing edits it, if that record is recycled.
        /// </summary>
        private List<BankOperation> lstAllEditDocumentDel = new List<BankOperation>();

        public ucReportEditBank(int _BankOpID)
        {

            BankOpID = _BankOpID;
            // Named elements exist only after InitializeComponent, so language conversion and
            // loading must follow it.
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);

            LoadBankOperation();

        }

        private void LoadBankOperation()
        {
            try
            {
                List<BankOperation> lst = new List<BankOperation>();
                // The starting operation always sits at index 0 of lst, ahead of its later
                // versions.
                var res = ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Where(w => w.BankOperation_ID == BankOpID).FirstOrDefault();
                lst.Add(res);
                GetAllEditBank(BankOpID);
                if (lstAllEditDocument.Count > 0)
                {
                    // Sorting by ID puts the versions in creation order, assuming each edit gets a
                    // larger ID than the one it replaces.
                    var lb = lstAllEditDocument.OrderBy(o => o.BankOperation_ID).ToList();
                    lst.AddRange(lb);
                }

                // A single entry means nothing edits this operation, so only the original is
                // shown, disabled, under the same header the recycled-chain branches use.
                if (lst.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    txbHeader.Text = "این سند بانکی حذف شده است";
                    ucEditBankOperation sc0 = new ucEditBankOperation(lst[0].BankOperation_ID, false,false, 0, 0) { IsEnabled = false };
                    dkpShowEdit.Children.Add(sc0);
                }
                else if (lst.Count == 2)
                {
                    // A recycled chain end shows the original read-only above one expander per
                    // step.
                    if (lstAllEditDocumentDel.Count == 1)
                    {
                        dkpShowEdit.Children.Clear();
                        txbHeader.Text = "این سند بانکی حذف شده است";
                        ucEditBankOperation ucBank = new ucEditBankOperation(lst[0].BankOperation_ID, false,false, 0, 0) { IsEnabled = false };

                        dkpShowEdit.Children.Add(ucBank);

                        // Step i compares entry i-1 with entry i; with three entries this builds
                        // step 1 from (0,1) and step 2 from (1,2).
                        for (int i = 1; i < lst.Count; i++)
                        {
                            Expander ex = new Expander() { Header = "مرحله " + i };
                            DockPanel dkp = new DockPanel();
                            ucEditBankOperation ucEditBank1 = new ucEditBankOperation(lst[i - 1].BankOperation_ID, false,false, 0, 0);
                            ucEditBankOperation ucEditBank2 = new ucEditBankOperation(lst[i].BankOperation_ID, false,false, 0, 0);
                            ucShowEditReport ucShowEditReportBank = new ucShowEditReport(ucEditBank1, ucEditBank2);
                            dkp.Children.Add(ucShowEditReportBank);
                            ex.Content = dkp;
                            lsbAllEditBankOp.Children.Add(ex);
                        }
                    }
                    else
                    {
                        // The "#.##" format drops a zero fraction, so 1234 prints as "1234" and
                        // 12.5 as "12.5"; a null fish ID leaves the number blank.
                        txbHeader.Text = "تاریخچه اصلاحات سند بانکی شماره " + (res.BankOperation_FishID.HasValue ? res.BankOperation_FishID.Value.ToString("#.##") : "");
                        dkpShowEdit.Children.Clear();
                        ucEditBankOperation ucBank1 = new ucEditBankOperation(lst[0].BankOperation_ID, false,false, 0, 0);
                        ucEditBankOperation ucBank2 = new ucEditBankOperation(lst[1].BankOperation_ID, false,false, 0, 0);
                        // With exactly one edit, the one comparison is original against that edit,
                        // and no expanders are built.
                        ucShowEditReport ucShowEditReportBank = new ucShowEditReport(ucBank1, ucBank2);
                        dkpShowEdit.Children.Add(ucShowEditReportBank);
                    }
                }
                else if (lst.Count > 2)
                {
                    if (lstAllEditDocumentDel.Count == 1)
                    {
                        dkpShowEdit.Children.Clear();
                        txbHeader.Text = "این سند بانکی حذف شده است";
                        ucEditBankOperation ucBank = new ucEditBankOperation(lst[0].BankOperation_ID, false,false, 0, 0) { IsEnabled = false };

                        dkpShowEdit.Children.Add(ucBank);

                        for (int i = 1; i < lst.Count; i++)
                        {

                            Expander ex = new Expander() { Header = "مرحله " + i };
                            DockPanel dkp = new DockPanel();
                            ucEditBankOperation ucEditBank1 = new ucEditBankOperation(lst[i - 1].BankOperation_ID, false,false, 0, 0);
                            ucEditBankOperation ucEditBank2 = new ucEditBankOperation(lst[i].BankOperation_ID, false,false, 0, 0);
                            ucShowEditReport ucShowEditReportBank = new ucShowEditReport(ucEditBank1, ucEditBank2);
                            dkp.Children.Add(ucShowEditReportBank);
                            ex.Content = dkp;
                            lsbAllEditBankOp.Children.Add(ex);
                        }

                    }
                    else
                    {
                        // The step count is the number of later versions; for example four entries
                        // give 3.
                        txbHeader.Text = "تاریخچه اصلاحات سند بانکی شماره " + (res.BankOperation_FishID.HasValue ? res.BankOperation_FishID.Value.ToString("#.##") : "") + " : " + "این سند طی " + (lst.Count - 1).ToString() + " مرحله ویرایش شده است";
                        dkpShowEdit.Children.Clear();
                        ucEditBankOperation ucBank1 = new ucEditBankOperation(lst[0].BankOperation_ID, false,false, 0, 0);
                        // The main panel compares the original with the latest version, skipping
                        // the steps in between.
                        ucEditBankOperation ucBank2 = new ucEditBankOperation(lst[lst.Count - 1].BankOperation_ID, false,false, 0, 0);
                        ucShowEditReport ucShowEditReportBank = new ucShowEditReport(ucBank1, ucBank2);
                        dkpShowEdit.Children.Add(ucShowEditReportBank);

                        // The loop below adds one expander per step for the in-between
                        // comparisons.
                        lsbAllEditBankOp.Children.Clear();
                        for (int i = 1; i < lst.Count; i++)
                        {
                            Expander ex = new Expander() { Header = "مرحله " + i };
                            DockPanel dkp = new DockPanel();
                            ucEditBankOperation ucEditBank1 = new ucEditBankOperation(lst[i - 1].BankOperation_ID, false,false, 0, 0);
                            ucEditBankOperation ucEditBank2 = new ucEditBankOperation(lst[i].BankOperation_ID, false,false, 0, 0);
                            ucShowEditReport ucShowEditReportStep = new ucShowEditReport(ucEditBank1, ucEditBank2);
                            dkp.Children.Add(ucShowEditReportStep);
                            ex.Content = dkp;
                            lsbAllEditBankOp.Children.Add(ex);
                        }
                    }
                }
                // Runs only when every step above succeeded, since an exception jumps to the catch
                // first.
                new ClassSettings().SaveLog(286, res.BankOperation_ID, res.BankOperation_FishID, null, null, null, null);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Recursively follows BankOperation_EditID: a record whose EditID equals BankID is the
        /// next version. For example 10 → 11 (EditID 10) → 12 (EditID 11) adds 11 and 12, then
        /// checks 12 for recycling. When several records match, only the first found is followed.
        /// </summary>
        private void GetAllEditBank(int BankID)
        {
            try
            {
                var res = ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Where(w => w.BankOperation_EditID == BankID).FirstOrDefault();
                if (res != null)
                {
                    lstAllEditDocument.Add(res);
                    GetAllEditBank(res.BankOperation_ID);
                }
                else
                {
                    // Reached only at the end of the chain, so BankID is the last version here, or
                    // the start when nothing edits it.
                    var res1 = ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Where(k => k.BankOperation_ID == BankID && k.BankOperation_Recycle == true).FirstOrDefault();
                    if (res1 != null)
                        lstAllEditDocumentDel.Add(res1);
                }

            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
    }
}
