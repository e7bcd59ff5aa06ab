/*
 * Builds a read-only view of one receive or pay record and its edit history. The constructor
 * stores the record ID and calls LoadEditRecivePay. That method loads the record and calls
 * GetAllRecivePay, which follows the chain of records whose EditID points to the previous record's
 * ID. Along the way it collects each successor and, at the chain's end, the last record if its
 * Recycle flag is set. LoadEditRecivePay then picks a layout from the list length and from whether
 * a recycled end was found, placing editors into dkpShowEdit and, in most layouts, one Expander
 * per consecutive pair into lsbAllEditRecivePay. ReferID 3 selects receive editors and wording,
 * any other value pay wording.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Design.DefinitionsWindows.fld_Reports.fld_RecivePay
{
    /// <summary>
    /// Interaction logic for ucShowEditRecivePay.xaml
    /// </summary>
    public partial class ucShowEditRecivePay : UserControl
    {
        /// <summary>
        /// ID of the record whose history is shown. It is set once in the constructor, is the
        /// starting point of the EditID chain walk and goes into the log entry written at the end
        /// of LoadEditRecivePay.
        /// </summary>
        int RecivePay;
        /// <summary>
        /// Successor records found by GetAllRecivePay, one per link of the EditID chain, not
        /// including the starting record itself. LoadEditRecivePay appends them after the starting
        /// record, ordered by ID, to form the list it lays out.
        /// </summary>
        List<RecivePayment> lstEdittRecivePay = new List<RecivePayment>();
        /// <summary>
        /// Receives the chain's end record only when its Recycle flag is true. GetAllRecivePay adds
        /// here at most once per walk, at the point where its recursion stops, so with the single
        /// walk per instance the count is 0 or 1, which the == 1 checks below depend on.
        /// </summary>
        List<RecivePayment> lstEdittRecivePayDel = new List<RecivePayment>();
        public ucShowEditRecivePay(int _RecivePay)
        {
            try
            {
                // The ID must be stored before LoadEditRecivePay runs, because that method reads
                // it. InitializeComponent must also come first so that txbHeader, dkpShowEdit and
                // lsbAllEditRecivePay exist when content is added. The language conversion is
                // applied to this control with the value 2 before any history content is built.
                this.RecivePay = _RecivePay;
                InitializeComponent();

                new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
                LoadEditRecivePay();
            }
            catch (Exception ex)
            {
                // Failures from InitializeComponent or the language conversion are reported here.
                // LoadEditRecivePay and GetAllRecivePay catch and report their own failures, so
                // those don't reach this handler.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Loads the starting record, collects its edit chain, then branches on the list size (1,
        /// 2, or more than 2) and, for larger lists, on whether the chain ended at a recycled
        /// record. Within each branch ReferID picks between receive and pay editors. Each branch
        /// writes the header text, fills dkpShowEdit, and may rebuild lsbAllEditRecivePay. A log
        /// entry follows once a branch completes.
        /// </summary>
        private void LoadEditRecivePay()
        {
            try
            {
                // lst always holds the starting record at index 0, followed by the successors in
                // ID order. Every branch below indexes into it.
                List<RecivePayment> lst = new List<RecivePayment>();

                // FirstOrDefault yields null when no record has this ID. The null is still added
                // to lst, so the count checks work as usual, but the first member access on rec in
                // any branch then throws. The catch below reports it, and no view or log entry is
                // produced.
                RecivePayment rec = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_ID == this.RecivePay).FirstOrDefault();
                lst.Add(rec);
                // Fills lstEdittRecivePay and lstEdittRecivePayDel, so it must run before the
                // count checks below, which read both lists. Example: start 10, record 11 has
                // EditID 10, record 12 has EditID 11, and no record has EditID 12; the successors
                // are then [11, 12].
                GetAllRecivePay(RecivePay);
                if (this.lstEdittRecivePay.Count > 0)
                {
                    // Successors are sorted by ID rather than kept in chain order. lst[0] stays
                    // the starting record, so lst[lst.Count - 1] is the successor with the highest
                    // ID. With the example above, lst becomes [10, 11, 12].
                    var lstt = this.lstEdittRecivePay.OrderBy(o => o.RecivePayment_ID).ToList();
                    lst.AddRange(lstt);
                }
                // A single entry means no record names this one in its EditID. This branch writes
                // the same header wording as the recycled branches below and shows one editor for
                // the record with no comparison and no step list.
                if (lst.Count == 1)
                {
                    this.dkpShowEdit.Children.Clear();
                    // FishID goes through Convert.ToDecimal and the "#.##" pattern, which drops
                    // trailing zeros: 125 prints as 125 and 12.5 as 12.5. A null FishID converts
                    // to 0, which this pattern prints as an empty string. The middle words come
                    // from ReferID: 3 gives the receive wording, anything else the pay wording.
                    this.txbHeader.Text = "سند " + (rec.RecivePayment_ReferID == 3 ? "دريافت شماره " : "پرداخت شماره ") + Convert.ToDecimal(rec.RecivePayment_FishID).ToString("#.##") + " حذف شده است";
                    // ReferID 3 selects the receive editor, which is given a new ucReceive
                    // instance. Every other value gets the pay editor. Both receive the record ID
                    // and its FishID, with 0 standing in for a null FishID.
                    if (rec.RecivePayment_ReferID == 3)
                    {
                        Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(rec.RecivePayment_ID, rec.RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                        // Hides only the editor's grdUserControls grid. The rest of the editor
                        // stays visible and, in this branch, enabled.
                        ucEditor.grdUserControls.Visibility = Visibility.Hidden;
                        this.dkpShowEdit.Children.Add(ucEditor);
                    }
                    else
                    {
                        Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditorr = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(rec.RecivePayment_ID, rec.RecivePayment_FishID ?? 0, true, false, false);
                        this.dkpShowEdit.Children.Add(ucEditorr);
                    }
                }
                else if (lst.Count == 2)
                {
                    // The chain ended at a recycled record, so the header uses the deleted
                    // wording, and the starting record's editor goes into dkpShowEdit ahead of the
                    // step list.
                    if (this.lstEdittRecivePayDel.Count == 1)
                    {
                        // Clearing dkpShowEdit first keeps only the editor added next in that
                        // panel.
                        this.dkpShowEdit.Children.Clear();
                        this.txbHeader.Text = "سند " + (rec.RecivePayment_ReferID == 3 ? "دريافت شماره " : "پرداخت شماره ") + Convert.ToDecimal(rec.RecivePayment_FishID).ToString("#.##") + " حذف شده است";
                        if (rec.RecivePayment_ReferID == 3)
                        {
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(rec.RecivePayment_ID, rec.RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                            ucEditor.grdUserControls.Visibility = Visibility.Hidden;
                            this.dkpShowEdit.Children.Add(ucEditor);
                            if (rec.RecivePayment_ReferID == 3)
                            {
                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor1 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[0].RecivePayment_ID, lst[0].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                ucEditor1.grdUserControls.Visibility = Visibility.Hidden;

                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor2 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[lst.Count - 1].RecivePayment_ID, lst[lst.Count - 1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                ucEditor2.Visibility = Visibility.Hidden;
                                ucEditor1.IsEnabled = false;
                                ucEditor2.IsEnabled = false;
                                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucVieww = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditor1, ucEditor2);

                                this.lsbAllEditRecivePay.Children.Clear();

                                // One Expander per consecutive pair, titled with the step number
                                // i. For lst [A, B] the loop runs once, with i = 1, comparing A
                                // with B.
                                for (int i = 1; i < lst.Count; i++)
                                {
                                    Expander exp = new Expander();
                                    exp.Header = "مرحله " + i;
                                    DockPanel dock = new DockPanel();

                                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditorO = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[i - 1].RecivePayment_ID, lst[i - 1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                    ucEditorO.grdUserControls.Visibility = Visibility.Hidden;

                                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditorT = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[i].RecivePayment_ID, lst[i].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true); ;

                                    // Both editors are disabled so the comparison can't be edited.
                                    // In this branch the later editor is hidden as a whole, while
                                    // the earlier one only loses its grdUserControls grid.
                                    ucEditorO.IsEnabled = false;
                                    ucEditorT.IsEnabled = false;
                                    ucEditorT.Visibility = Visibility.Hidden;

                                    // ucShowEditReport gets the earlier record first and the later
                                    // one second. The view sits in a DockPanel that becomes the
                                    // Expander's content before the Expander is appended to
                                    // lsbAllEditRecivePay.
                                    Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucView = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditorO, ucEditorT);
                                    dock.Children.Add(ucView);
                                    exp.Content = dock;
                                    this.lsbAllEditRecivePay.Children.Add(exp);
                                }
                            }
                            else
                            {
                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditor1 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[0].RecivePayment_ID, lst[0].RecivePayment_FishID ?? 0, true, false, false);
                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditor2 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[lst.Count - 1].RecivePayment_ID, lst[lst.Count - 1].RecivePayment_FishID ?? 0, true, false, false);
                                ucEditor1.IsEnabled = false;
                                ucEditor2.IsEnabled = false;

                                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucVieww = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditor1, ucEditor2);

                                this.lsbAllEditRecivePay.Children.Clear();

                                for (int i = 1; i < lst.Count; i++)
                                {
                                    Expander exp = new Expander();
                                    exp.Header = "مرحله " + i;
                                    DockPanel dock = new DockPanel();

                                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditorO = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[i - 1].RecivePayment_ID, lst[i - 1].RecivePayment_FishID ?? 0, true, false, false);
                                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditorT = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[i].RecivePayment_ID, lst[i].RecivePayment_FishID ?? 0, true, false, false);
                                    ucEditorO.IsEnabled = false;
                                    ucEditorT.IsEnabled = false;
                                    Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucView = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditorO, ucEditorT);
                                    dock.Children.Add(ucView);
                                    exp.Content = dock;
                                    this.lsbAllEditRecivePay.Children.Add(exp);
                                }
                            }
                        }
                        else
                        {
                            // Pay side of the recycled case. The pay editor for the starting
                            // record is added to dkpShowEdit, which was already cleared above.
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditor = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(rec.RecivePayment_ID, rec.RecivePayment_FishID ?? 0, true, false, false);
                            this.dkpShowEdit.Children.Add(ucEditor);
                            // Only ReferID 4 builds a step list here, and it does so with receive
                            // editors. For any other value that isn't 3, only the pay editor above
                            // is shown and lsbAllEditRecivePay is not touched.
                            if (rec.RecivePayment_ReferID == 4)
                            {
                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor1 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[0].RecivePayment_ID, lst[0].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                ucEditor1.grdUserControls.Visibility = Visibility.Hidden;

                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor2 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[lst.Count - 1].RecivePayment_ID, lst[lst.Count - 1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                ucEditor1.IsEnabled = false;
                                ucEditor2.IsEnabled = false;
                                ucEditor2.grdUserControls.Visibility = Visibility.Hidden;
                                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucVieww = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditor1, ucEditor2);
                                this.lsbAllEditRecivePay.Children.Clear();
                                // Same step loop as above, one Expander per consecutive pair of
                                // lst.
                                for (int i = 1; i < lst.Count; i++)
                                {
                                    Expander exp = new Expander();
                                    exp.Header = "مرحله " + i;
                                    DockPanel dock = new DockPanel();

                                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditorO = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[i - 1].RecivePayment_ID, lst[i - 1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                    // Here the earlier editor of each pair is hidden as a whole,
                                    // and the later one keeps its body but loses its
                                    // grdUserControls grid.
                                    ucEditorO.Visibility = Visibility.Hidden;

                                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditorT = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[i].RecivePayment_ID, lst[i].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                    ucEditorO.IsEnabled = false;
                                    ucEditorT.IsEnabled = false;
                                    ucEditorT.grdUserControls.Visibility = Visibility.Hidden;

                                    Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucView = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditorO, ucEditorT);
                                    dock.Children.Add(ucView);
                                    exp.Content = dock;
                                    this.lsbAllEditRecivePay.Children.Add(exp);

                                }
                            }
                        }
                    }
                    else
                    {
                        // No recycled end was found, so the header uses the history wording
                        // without an edit count. The two records are compared side by side in
                        // dkpShowEdit, and no step list is built.
                        this.txbHeader.Text = "تاريخچه اصلاحات سند " + (rec.RecivePayment_ReferID == 3 ? "دريافت شماره " : "پرداخت شماره ") + Convert.ToDecimal(rec.RecivePayment_FishID).ToString("#.##");
                        this.dkpShowEdit.Children.Clear();
                        if (rec.RecivePayment_ReferID == 3)
                        {
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor1 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[0].RecivePayment_ID, lst[0].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                            // Both editors are hidden as a whole and disabled before
                            // ucShowEditReport wraps them. lst[1] is the only successor in this
                            // branch.
                            ucEditor1.Visibility = Visibility.Hidden;
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor2 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[1].RecivePayment_ID, lst[1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                            ucEditor2.Visibility = Visibility.Hidden;
                            ucEditor1.IsEnabled = false;
                            ucEditor2.IsEnabled = false;
                            Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucVieww = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditor1, ucEditor2);
                            this.dkpShowEdit.Children.Add(ucVieww);
                        }
                        else
                        {
                            // Pay counterpart: the same two-record comparison built from pay
                            // editors with the flags true, false, false.
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditor1 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[0].RecivePayment_ID, lst[0].RecivePayment_FishID ?? 0, true, false, false);
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditor2 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[1].RecivePayment_ID, lst[1].RecivePayment_FishID ?? 0, true, false, false);
                            ucEditor1.IsEnabled = false;
                            ucEditor2.IsEnabled = false;
                            Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucVieww = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditor1, ucEditor2);
                            this.dkpShowEdit.Children.Add(ucVieww);
                        }

                    }
                }
                else if (lst.Count > 2)
                {

                    if (this.lstEdittRecivePayDel.Count == 1)
                    {
                        // Clears the panel and writes the deleted header before choosing between
                        // receive and pay editors.
                        this.dkpShowEdit.Children.Clear();
                        this.txbHeader.Text = "سند " + (rec.RecivePayment_ReferID == 3 ? "دريافت شماره " : "پرداخت شماره ") + Convert.ToDecimal(rec.RecivePayment_FishID).ToString("#.##") + " حذف شده است";
                        // This path builds receive views only when ReferID is 3. Other ReferID
                        // values use the pay editor in the else branch.
                        if (rec.RecivePayment_ReferID == 3)
                        {
                            // The starting record's receive editor goes into dkpShowEdit with its
                            // grdUserControls grid hidden. The step list below holds the
                            // individual comparisons.
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(rec.RecivePayment_ID, rec.RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                            ucEditor.grdUserControls.Visibility = Visibility.Hidden;
                            this.dkpShowEdit.Children.Add(ucEditor);
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor1 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[0].RecivePayment_ID, lst[0].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                            ucEditor1.Visibility = Visibility.Hidden;

                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor2 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[lst.Count - 1].RecivePayment_ID, lst[lst.Count - 1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                            ucEditor1.IsEnabled = false;
                            ucEditor2.IsEnabled = false;
                            ucEditor2.Visibility = Visibility.Hidden;
                            Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucVieww = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditor1, ucEditor2);
                            this.lsbAllEditRecivePay.Children.Clear();
                            // For lst [A, B, C] this loop yields step 1 (A vs B) and step 2 (B vs
                            // C). The earlier editor loses its grdUserControls grid, and the later
                            // one is hidden as a whole.
                            for (int i = 1; i < lst.Count; i++)
                            {
                                Expander exp = new Expander();
                                exp.Header = "مرحله " + i;
                                DockPanel dock = new DockPanel();

                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditorO = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[i - 1].RecivePayment_ID, lst[i - 1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                ucEditorO.grdUserControls.Visibility = Visibility.Hidden;

                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditorT = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[i].RecivePayment_ID, lst[i].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                ucEditorO.IsEnabled = false;
                                ucEditorT.IsEnabled = false;
                                ucEditorT.Visibility = Visibility.Hidden;

                                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucView = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditorO, ucEditorT);
                                dock.Children.Add(ucView);
                                exp.Content = dock;
                                this.lsbAllEditRecivePay.Children.Add(exp);
                            }
                        }
                        else
                        {
                            // Pay side of the recycled case: the pay editor for the starting
                            // record is placed in dkpShowEdit.
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditor = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(rec.RecivePayment_ID, rec.RecivePayment_FishID ?? 0, true, false, false);
                            this.dkpShowEdit.Children.Add(ucEditor);
                            // With ReferID 4, a hidden receive editor for the starting record is
                            // also added to dkpShowEdit, next to the pay editor, before the step
                            // list is built.
                            if (rec.RecivePayment_ReferID == 4)
                            {
                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor1 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(rec.RecivePayment_ID, rec.RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                ucEditor1.Visibility = Visibility.Hidden;
                                this.dkpShowEdit.Children.Add(ucEditor1);
                                if (rec.RecivePayment_ReferID == 3)
                                {
                                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor2 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[0].RecivePayment_ID, lst[0].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                    ucEditor2.Visibility = Visibility.Hidden;

                                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor3 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[lst.Count - 1].RecivePayment_ID, lst[lst.Count - 1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                    ucEditor2.IsEnabled = false;
                                    ucEditor3.IsEnabled = false;
                                    ucEditor3.Visibility = Visibility.Hidden;
                                    Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucVieww = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditor2, ucEditor3);
                                    this.lsbAllEditRecivePay.Children.Clear();
                                    for (int i = 1; i < lst.Count; i++)
                                    {
                                        Expander exp = new Expander();
                                        exp.Header = "مرحله " + i;
                                        DockPanel dock = new DockPanel();

                                        Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditorO = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[i - 1].RecivePayment_ID, lst[i - 1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                        ucEditorO.Visibility = Visibility.Hidden;

                                        Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditorT = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[i].RecivePayment_ID, lst[i].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                        ucEditorO.IsEnabled = false;
                                        ucEditorT.IsEnabled = false;
                                        ucEditorT.Visibility = Visibility.Hidden;

                                        Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucView = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditorO, ucEditorT);
                                        dock.Children.Add(ucView);
                                        exp.Content = dock;
                                        this.lsbAllEditRecivePay.Children.Add(exp);

                                    }
                                }
                                else
                                {
                                    // The pay editors on this path are built with the flags true,
                                    // true, false, unlike the true, false, false passed to the
                                    // other pay editors in this method.
                                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditor2 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[0].RecivePayment_ID, lst[0].RecivePayment_FishID ?? 0, true, true, false);
                                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditor3 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[lst.Count - 1].RecivePayment_ID, lst[lst.Count - 1].RecivePayment_FishID ?? 0, true, true, false);
                                    ucEditor2.IsEnabled = false;
                                    ucEditor3.IsEnabled = false;
                                    Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucVieww = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditor2, ucEditor3);
                                    this.lsbAllEditRecivePay.Children.Clear();
                                    // Builds one Expander per consecutive pair from those pay
                                    // editors, both disabled. Neither editor is hidden on this
                                    // path.
                                    for (int i = 1; i < lst.Count; i++)
                                    {
                                        Expander exp = new Expander();
                                        exp.Header = "مرحله " + i;
                                        DockPanel dock = new DockPanel();

                                        Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditorO = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[i - 1].RecivePayment_ID, lst[i - 1].RecivePayment_FishID ?? 0, true, true, false);
                                        Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditorT = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[i].RecivePayment_ID, lst[i].RecivePayment_FishID ?? 0, true, true, false);
                                        ucEditorO.IsEnabled = false;
                                        ucEditorT.IsEnabled = false;
                                        Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucView = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditorO, ucEditorT);
                                        dock.Children.Add(ucView);
                                        exp.Content = dock;
                                        this.lsbAllEditRecivePay.Children.Add(exp);
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        // The header adds an edit count of lst.Count - 1. With lst [A, B, C, D],
                        // it reports 3 edits.
                        this.txbHeader.Text = "تاريخچه اصلاحات سند " + (rec.RecivePayment_ReferID == 3 ? "دريافت شماره " : "پرداخت شماره ") + Convert.ToDecimal(rec.RecivePayment_FishID).ToString("#.##") + " : اين سند " + (lst.Count - 1).ToString() + " مرتبه ويرايش شده است ";
                        this.dkpShowEdit.Children.Clear();

                        if (rec.RecivePayment_ReferID == 3)
                        {
                            // dkpShowEdit compares the starting record with the highest-ID
                            // successor, so it shows the change across all edits at once. The
                            // Expanders below show each step separately.
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor1 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[0].RecivePayment_ID, lst[0].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                            ucEditor1.grdUserControls.Visibility = Visibility.Hidden;

                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditor2 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[lst.Count - 1].RecivePayment_ID, lst[lst.Count - 1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                            ucEditor1.IsEnabled = false;
                            ucEditor2.IsEnabled = false;
                            ucEditor2.grdUserControls.Visibility = Visibility.Hidden;
                            Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucVieww = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditor1, ucEditor2);

                            this.dkpShowEdit.Children.Add(ucVieww);

                            this.lsbAllEditRecivePay.Children.Clear();
                            // Rebuilds the step list from scratch: for n records it adds n - 1
                            // Expanders, pairing lst[i - 1] with lst[i].
                            for (int i = 1; i < lst.Count; i++)
                            {
                                Expander exp = new Expander();
                                exp.Header = "مرحله " + i;
                                DockPanel dock = new DockPanel();

                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditorO = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[i - 1].RecivePayment_ID, lst[i - 1].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                ucEditorO.grdUserControls.Visibility = Visibility.Hidden;

                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive ucEditorT = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(lst[i].RecivePayment_ID, lst[i].RecivePayment_FishID ?? 0, new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), true, true);
                                ucEditorO.IsEnabled = false;
                                ucEditorT.IsEnabled = false;
                                ucEditorT.grdUserControls.Visibility = Visibility.Hidden;

                                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucView = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditorO, ucEditorT);
                                dock.Children.Add(ucView);
                                exp.Content = dock;
                                this.lsbAllEditRecivePay.Children.Add(exp);
                            }
                        }
                        else
                        {
                            // Pay version of the overall comparison, starting record against the
                            // highest-ID successor, placed in dkpShowEdit.
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditor1 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[0].RecivePayment_ID, lst[0].RecivePayment_FishID ?? 0, true, false, false);
                            Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditor2 = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[lst.Count - 1].RecivePayment_ID, lst[lst.Count - 1].RecivePayment_FishID ?? 0, true, false, false);
                            ucEditor1.IsEnabled = false;
                            ucEditor2.IsEnabled = false;
                            Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucVieww = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditor1, ucEditor2);
                            this.dkpShowEdit.Children.Add(ucVieww);

                            this.lsbAllEditRecivePay.Children.Clear();
                            // Pay version of the step list, one Expander per consecutive pair,
                            // both editors disabled and visible.
                            for (int i = 1; i < lst.Count; i++)
                            {
                                Expander exp = new Expander();
                                exp.Header = "مرحله " + i;
                                DockPanel dock = new DockPanel();

                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditorO = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[i - 1].RecivePayment_ID, lst[i - 1].RecivePayment_FishID ?? 0, true, false, false);
                                Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay ucEditorT = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(lst[i].RecivePayment_ID, lst[i].RecivePayment_FishID ?? 0, true, false, false);
                                ucEditorO.IsEnabled = false;
                                ucEditorT.IsEnabled = false;
                                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport ucView = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucShowEditReport(ucEditorO, ucEditorT);
                                dock.Children.Add(ucView);
                                exp.Content = dock;
                                this.lsbAllEditRecivePay.Children.Add(exp);
                            }
                        }
                    }
                }
                // Writes a log entry with the code 285, the starting ID and its FishID. It runs
                // after whichever branch completed. A throw in any branch skips it.
                new ClassSettings().SaveLog(285, RecivePay, rec.RecivePayment_FishID, null);
            }
            catch (Exception ex)
            {
                // Reports the failure. Whatever was already added to the panels or the header
                // before the throw stays in place.
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }
        /// <summary>
        /// Follows the EditID chain recursively from idrecive. Each call looks for a record whose
        /// EditID equals idrecive, adds it to lstEdittRecivePay and recurses on its ID. With no
        /// successor, idrecive is the chain's end, and that record goes into lstEdittRecivePayDel
        /// only if its Recycle flag is true. Example: for 10 → 11 → 12 with 12 recycled, the lists
        /// end as [11, 12] and [12]. Each link costs one query and one stack frame.
        /// </summary>
        private void GetAllRecivePay(int idrecive)
        {
            try
            {
                // FirstOrDefault follows one successor only. If several records share this EditID,
                // the rest are never visited.
                RecivePayment rc = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_EditID == idrecive).FirstOrDefault();
                if (rc != null)
                {
                    this.lstEdittRecivePay.Add(rc);
                    GetAllRecivePay(rc.RecivePayment_ID);
                }
                else
                {
                    // Runs only at the chain's end. When the starting record has no successor,
                    // this checks the starting record itself.
                    RecivePayment rp = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(k => k.RecivePayment_ID == idrecive && k.RecivePayment_Recycle == true).FirstOrDefault();
                    if (rp != null)
                        this.lstEdittRecivePayDel.Add(rp);
                }

            }
            catch (Exception ex)
            {
                // A failed query at any depth is reported here and that call returns normally. The
                // recursion stops there, and LoadEditRecivePay continues with whatever the lists
                // hold so far.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
