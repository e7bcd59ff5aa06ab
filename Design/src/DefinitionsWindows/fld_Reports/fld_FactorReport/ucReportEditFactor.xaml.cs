/*
 * Shows the revision history of one factor and marks it deleted when its newest version is
 * recycled. On the first Loaded event it reads the factor, walks the chain of factors whose edit
 * ID points to the previous one, and notes whether the chain ends in a recycled record. The count
 * of versions and that deleted flag together choose the layout. The header, a main comparison in
 * dkpShowEdit and per-step expanders in lstAllEditFactor are built from ucEditFactor,
 * ucPreviewFactor and ucShowEditReport. Each view is logged under code 284.
 */
using DataBase;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    public partial class ucReportEditFactor : UserControl
    {
        /// <summary>
        /// ID of the factor whose history is shown, set in the constructor and read by LoadFactor.
        /// </summary>
        int FactorID = 0;

        /// <summary>
        /// Later revisions found by GetAllEditFactor, in the order the chain was walked.
        /// </summary>
        System.Collections.Generic.List<AccountingDataContext.Factor> lstALlFactor = new System.Collections.Generic.List<AccountingDataContext.Factor>();
        /// <summary>
        /// Holds at most one entry: the chain's final factor, added only when its recycle flag is
        /// true. A count of 1 is read as deleted.
        /// </summary>
        System.Collections.Generic.List<AccountingDataContext.Factor> lstALlFactorDel = new System.Collections.Generic.List<AccountingDataContext.Factor>();
        /// <summary>
        /// Keeps LoadFactor to the first Loaded event. WPF can raise Loaded again when the control
        /// re-enters the visual tree, and without this guard the chain lists, which are never
        /// cleared, would fill up twice.
        /// </summary>
        bool flag = true;

        public ucReportEditFactor(int _FactorID)
        {
            FactorID = _FactorID;
            InitializeComponent();
            // The language conversion runs on the freshly built visual tree, before any content is
            // loaded.
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);

        }
        //**********************  Translate To English ***********************
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flag == true)
                {
                    LoadFactor();
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void LoadFactor()
        {
            try
            {
                System.Collections.Generic.List<Factor> lstAll = new System.Collections.Generic.List<Factor>();

                // Index 0 of lstAll is always this factor, even when the query finds none. A null
                // here later throws on property access, and the catch reports it.
                Factor factor1 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ID == FactorID).FirstOrDefault();
                lstAll.Add(factor1);
                // Fills both lstALlFactor and lstALlFactorDel, which every branch below reads.
                GetAllEditFactor(FactorID);
                if (lstALlFactor.Count > 0)
                {
                    var lstEdit = lstALlFactor.OrderBy(o => o.Factor_ID).ToList();
                    lstAll.AddRange(lstEdit);
                }
                // No later revision exists. This branch labels it deleted only when the recycle
                // flag is set.
                if (lstAll.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    // When not deleted, the factor number is formatted with "#.##", so 1234 shows
                    // as "1234" and 0 shows as an empty number. A null ReferID or FactorNum is
                    // passed on as 0.
                    txbHeader.Text = lstALlFactorDel.Count == 1 ? "این فاکتور حذف شده است" : "تاریخچه اصلاحات فاکتور شماره " + Convert.ToDecimal(factor1.Factor_FactorNum).ToString("#.##");
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor ucEditFactor = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(lstAll[0].Factor_ID, lstAll[0].Factor_ReferID == null ? 0 : (int)lstAll[0].Factor_ReferID, lstAll[0].Factor_FactorNum == null ? 0 : (decimal)lstAll[0].Factor_FactorNum, false, false, false, true);
                    dkpShowEdit.Children.Add(ucEditFactor);
                }
                else if (lstAll.Count == 2)
                {
                    // Deleted with one edit: the original is shown in the full edit view, and a
                    // single expander compares version 0 with version 1 in preview form.
                    if (lstALlFactorDel.Count == 1)
                    {
                        dkpShowEdit.Children.Clear();
                        txbHeader.Text = "این فاکتور حذف شده است";
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor ucFact = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(lstAll[0].Factor_ID, lstAll[0].Factor_ReferID == null ? 0 : (int)lstAll[0].Factor_ReferID, lstAll[0].Factor_FactorNum == null ? 0 : (decimal)lstAll[0].Factor_FactorNum, false, false, false, true);
                        dkpShowEdit.Children.Add(ucFact);
                        for (int i = 1; i < lstAll.Count; i++)
                        {
                            Expander exp = new Expander() { Header = "مرحله " + i };
                            DockPanel dkp0 = new DockPanel();
                            ucPreviewFactor ucold = new ucPreviewFactor(lstAll[i - 1].Factor_ID, lstAll[i - 1].Factor_ReferID == null ? 0 : (int)lstAll[i - 1].Factor_ReferID);
                            ucPreviewFactor ucnew = new ucPreviewFactor(lstAll[i].Factor_ID, lstAll[i].Factor_ReferID == null ? 0 : (int)lstAll[i].Factor_ReferID);
                            ucShowEditReport ucalledit0 = new ucShowEditReport(ucold, ucnew);

                            dkp0.Children.Add(ucalledit0);

                            exp.Content = dkp0;
                            lstAllEditFactor.Children.Add(exp);
                        }
                    }
                    else
                    {
                        // Two live versions: a single before/after comparison of previews, with no
                        // expanders.
                        txbHeader.Text = "تاریخچه اصلاحات فاکتور شماره " + Convert.ToDecimal(factor1.Factor_FactorNum).ToString("#.##");
                        dkpShowEdit.Children.Clear();
                        ucPreviewFactor ucold = new ucPreviewFactor(lstAll[0].Factor_ID,  lstAll[0].Factor_ReferID == null ? 0 : (int)lstAll[0].Factor_ReferID);
                        ucPreviewFactor ucnew = new ucPreviewFactor(lstAll[1].Factor_ID, lstAll[1].Factor_ReferID == null ? 0 : (int)lstAll[1].Factor_ReferID);
                        ucShowEditReport ucalledit = new ucShowEditReport(ucold, ucnew);
                        dkpShowEdit.Children.Add(ucalledit);
                    }
                }
                else if (lstAll.Count > 2)
                {
                    // Deleted after several edits: only the original preview goes in dkpShowEdit,
                    // with no first-versus-last comparison, followed by one expander per step.
                    if (lstALlFactorDel.Count == 1)
                    {
                        dkpShowEdit.Children.Clear();
                        txbHeader.Text = "این فاکتور حذف شده است";
                        ucPreviewFactor ucold = new ucPreviewFactor(lstAll[0].Factor_ID, lstAll[0].Factor_ReferID == null ? 0 : (int)lstAll[0].Factor_ReferID);
                        dkpShowEdit.Children.Add(ucold);
                        for (int i = 1; i < lstAll.Count; i++)
                        {
                            Expander exp = new Expander() { Header = "مرحله " + i };
                            DockPanel dkp0 = new DockPanel();
                            ucPreviewFactor ucold0 = new ucPreviewFactor(lstAll[i - 1].Factor_ID, lstAll[i - 1].Factor_ReferID == null ? 0 : (int)lstAll[i - 1].Factor_ReferID);
                            ucPreviewFactor ucnew0 = new ucPreviewFactor(lstAll[i].Factor_ID, lstAll[i].Factor_ReferID == null ? 0 : (int)lstAll[i].Factor_ReferID);
                            ucShowEditReport ucalledit0 = new ucShowEditReport(ucold0, ucnew0);

                            dkp0.Children.Add(ucalledit0);

                            exp.Content = dkp0;
                            lstAllEditFactor.Children.Add(exp);
                        }
                    }
                    else
                    {
                        // Example: factor 40 edited into 41, then into 45, with 45 not recycled.
                        // lstAll is [40, 41, 45], the header reports 2 steps, the summary compares
                        // 40 with 45, and the expanders compare 40→41 and 41→45.
                        txbHeader.Text = "تاریخچه اصلاحات فاکتور شماره " + Convert.ToDecimal(factor1.Factor_FactorNum).ToString("#.##") + " : این فاکتور طی " + (lstAll.Count - 1) + " مرحله ویرایش شده است";
                        dkpShowEdit.Children.Clear();
                        ucPreviewFactor ucold = new ucPreviewFactor(lstAll[0].Factor_ID, lstAll[0].Factor_ReferID == null ? 0 : (int)lstAll[0].Factor_ReferID);
                        ucPreviewFactor uclast = new ucPreviewFactor(lstAll[lstAll.Count - 1].Factor_ID, lstAll[lstAll.Count - 1].Factor_ReferID == null ? 0 : (int)lstAll[lstAll.Count - 1].Factor_ReferID);
                        ucShowEditReport ucalledit = new ucShowEditReport(ucold, uclast);
                        dkpShowEdit.Children.Add(ucalledit);
                        // Only this branch clears the step panel before adding expanders.
                        lstAllEditFactor.Children.Clear();
                        for (int i = 1; i < lstAll.Count; i++)
                        {
                            Expander exp = new Expander() { Header = "مرحله " + i };
                            DockPanel dkp0 = new DockPanel();
                            ucPreviewFactor ucold0 = new ucPreviewFactor(lstAll[i - 1].Factor_ID, lstAll[i - 1].Factor_ReferID == null ? 0 : (int)lstAll[i - 1].Factor_ReferID);
                            ucPreviewFactor ucnew0 = new ucPreviewFactor(lstAll[i].Factor_ID, lstAll[i].Factor_ReferID == null ? 0 : (int)lstAll[i].Factor_ReferID);
                            ucShowEditReport ucalledit0 = new ucShowEditReport(ucold0, ucnew0);

                            dkp0.Children.Add(ucalledit0);

                            exp.Content = dkp0;
                            lstAllEditFactor.Children.Add(exp);
                        }
                    }
                }
                // Logs code 284 with the factor's ID and number after any branch. A failure
                // earlier in the method skips the log.
                ClassSettings cs = new ClassSettings();
                cs.SaveLog(284, factor1.Factor_ID, factor1.Factor_FactorNum, null, null, null, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Follows the chain one link per call: it finds the factor whose Factor_EditID equals
        /// idFactor, records it, and recurses from its ID. When no successor exists, idFactor is
        /// the chain's last factor. It is checked for Factor_Recycle, so only the newest version's
        /// flag decides whether the history counts as deleted. Errors are reported, and the walk
        /// stops with what was found so far.
        /// </summary>
        private void GetAllEditFactor(int idFactor)
        {
            try
            {
                Factor editfactor = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_EditID == idFactor).FirstOrDefault();
                if (editfactor != null)
                {
                    lstALlFactor.Add(editfactor);
                    GetAllEditFactor(editfactor.Factor_ID);
                }
                else {
                    Factor editfactorDel = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ID == idFactor && w.Factor_Recycle == true).FirstOrDefault();
                    if (editfactorDel != null)
                        lstALlFactorDel.Add(editfactorDel);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
