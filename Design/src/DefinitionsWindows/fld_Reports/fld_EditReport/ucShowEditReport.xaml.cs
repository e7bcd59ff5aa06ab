/*
 * Shows how a stored record has changed over time, for Factor, BankOperation, AccountingDocument
 * and RecivePayment rows, with the loader picked by the Operation value given to the constructor.
 * Each loader reads the starting row from ClassDataBaseAsan7.asan_dbAsan7. A recursive helper then
 * follows the rows that point back to it by an edit or recycle ID and collects them in a per-type
 * field list. The loader puts that chain after the starting row in ascending ID order. Based on
 * the number of versions, it fills txbHeader, puts a comparison view in dkpShowEdit, and adds one
 * comparison per step to lsbAllEdit. Each loader then writes a log entry through
 * ClassSettings.SaveLog, and any exception goes to SharedDLL.ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using DataBase;
using SharedDLL.fld_ControlClass.classes;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;

namespace Design.DefinitionsWindows.fld_Reports.fld_EditReport
{
    /// <summary>
    /// Interaction logic for ucShowEditReport.xaml
    /// </summary>
    public partial class ucShowEditReport : UserControl
    {
        /// <summary>
        /// Parameterless constructor: it only builds the XAML layout and runs the language
        /// conversion, so the header, panel and list keep their XAML content and no history is
        /// loaded.
        /// </summary>
        public ucShowEditReport()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the XAML-built elements exist only once that
            // call has returned.
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
        }

        /// <summary>
        /// Main entry point: idOperation is the ID of the starting row, and op decides which table
        /// and chain field are used. Everything, including InitializeComponent, sits inside the
        /// try, so a failure while loading is reported instead of escaping the constructor.
        /// </summary>
        public ucShowEditReport(Operation op, int idOperation)
        {
            try
            {
                InitializeComponent();
                new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
                // An Operation value with no case here loads nothing, and the control keeps its
                // XAML defaults.
                switch (op)
                {
                    case Operation.SellBuy:
                        LoadFactor(idOperation);
                        break;
                    case Operation.Bank:
                        LoadBankOperation(idOperation);
                        break;
                    case Operation.Document:
                        LoadDocument(idOperation);
                        break;
                    case Operation.RecivePay:
                        LoadEditRecivePay(idOperation);
                        break;
                    case Operation.Storage:
                        LoadEditStorage(idOperation);
                        break;
                }
            }
            catch (Exception exp)
            {
                // Catches exceptions that the loaders do not handle themselves, for example a
                // failure inside InitializeComponent or the language conversion.
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        #region project

        #region LoadBankOperation
        /// <summary>
        /// Filled by GetAllEditBank during a single LoadBankOperation call. It is a field so the
        /// recursion can append to one list without passing it along. It starts empty because each
        /// instance calls one loader once, from its constructor.
        /// </summary>
        private List<BankOperation> lstAllEditDocument = new List<BankOperation>();
        /// <summary>
        /// تابع بارگذاری اسناد بانکی ویرایش شده
        /// </summary>
        /// <param name="BankOpID">بانکی</param>
        private void LoadBankOperation(int BankOpID)
        {
            try
            {
                // lstFact becomes the ordered version list: index 0 is the requested row, and each
                // later index is a successor in the edit chain. The branches below compare
                // neighbouring entries.
                List<BankOperation> lstFact = new List<BankOperation>();
                // FirstOrDefault gives the single row with this primary key, or null if no row has
                // that key.
                var BankOp = ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Where(w => w.BankOperation_ID == BankOpID).FirstOrDefault();

                lstFact.Add(BankOp);

                // Collects every row reachable through BankOperation_EditID, starting from the
                // requested ID, into lstAllEditDocument.
                GetAllEditBank(BankOpID);
                if (lstAllEditDocument.Count > 0)
                {
                    // The successors are sorted by ascending BankOperation_ID, so the stage order
                    // follows ID order and not only the order in which the recursion found them.
                    var lstAllAfterWorks = lstAllEditDocument.OrderBy(o => o.BankOperation_ID).ToList<BankOperation>();
                    lstFact.AddRange(lstAllAfterWorks);
                }


                // No successor was found. The header says the bank document has been deleted, and
                // only the single version is shown.
                if (lstFact.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    txbHeader.Text = "این سند بانکی حذف شده است";
                    ucEditBankOperation ucOriginalBank = new ucEditBankOperation(lstFact[0].BankOperation_ID, false, false, 0, 0);
                    // Disables the lone view so it can be looked at but not used for input.
                    ucOriginalBank.IsEnabled = false;
                    dkpShowEdit.Children.Add(ucOriginalBank);

                }
                else if (lstFact.Count == 2)
                {
                    // FishID is formatted with "#.##": a value of 1250 shows as "1250", and 12.5
                    // shows as "12.5". A null FishID leaves the number out of the header.
                    txbHeader.Text = "تاریخچه اصلاحات سند بانکی شماره " + (BankOp.BankOperation_FishID == null ? "" : BankOp.BankOperation_FishID.Value.ToString("#.##"));
                    dkpShowEdit.Children.Clear();
                    ucEditBankOperation ucOriginalBank = new ucEditBankOperation(lstFact[0].BankOperation_ID, false, false, 0, 0);
                    ucEditBankOperation ucEditBank = new ucEditBankOperation(lstFact[1].BankOperation_ID, false, false, 0, 0);

                    // With exactly two versions, the fld_FactorReport comparison control gets the
                    // original as its first argument and the edited version as its second.
                    fld_FactorReport.ucShowEditReport ucShowEditBank = new fld_FactorReport.ucShowEditReport(ucOriginalBank, ucEditBank);
                    dkpShowEdit.Children.Add(ucShowEditBank);


                }

                else if (lstFact.Count > 2)
                {
                    // The step count is lstFact.Count - 1. For example, the original plus three
                    // successors gives Count 4, so the header reports three edit steps.
                    txbHeader.Text = "تاریخچه اصلاحات سند بانکی شماره " + (BankOp.BankOperation_FishID == null ? "" : BankOp.BankOperation_FishID.Value.ToString("#.##")) + " : این سند طی " + (lstFact.Count - 1) + " مرحله ویرایش شده است";
                    dkpShowEdit.Children.Clear();
                    ucEditBankOperation ucOriginalBank = new ucEditBankOperation(lstFact[0].BankOperation_ID, false, false, 0, 0);
                    // The main view compares the first version with the last one, which shows the
                    // total change across all steps.
                    ucEditBankOperation ucEditBank = new ucEditBankOperation(lstFact[lstFact.Count - 1].BankOperation_ID, false, false, 0, 0);

                    fld_FactorReport.ucShowEditReport ucShowEditBank = new fld_FactorReport.ucShowEditReport(ucOriginalBank, ucEditBank);
                    dkpShowEdit.Children.Add(ucShowEditBank);


                    // Cleared before the step expanders are added so stale items do not remain in
                    // the list.
                    lsbAllEdit.Items.Clear();
                    // Step i compares version i-1 with version i. With Count 4 this gives step 1
                    // (0 vs 1), step 2 (1 vs 2) and step 3 (2 vs 3).
                    for (int i = 1; i < lstFact.Count; i++)
                    {
                        // Each step gets its own expander headed "Step i", capped at 500 by 1100
                        // so a large comparison does not stretch the list.
                        Expander exp = new Expander() { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };

                        DockPanel dk = new DockPanel();

                        ucEditBankOperation ucOriginalBank1 = new ucEditBankOperation(lstFact[i - 1].BankOperation_ID, false, false, 0, 0);
                        ucEditBankOperation ucEditBank1 = new ucEditBankOperation(lstFact[i].BankOperation_ID, false, false, 0, 0);

                        fld_FactorReport.ucShowEditReport ucShowEditBank1 = new fld_FactorReport.ucShowEditReport(ucOriginalBank1, ucEditBank1);
                        dk.Children.Add(ucShowEditBank1);
                        exp.Content = dk;
                        lsbAllEdit.Items.Add(exp);
                    }

                }
                var Set = new ClassSettings();
                // The log is written for the requested row whatever branch ran. A null FishID is
                // logged as 0.
                Set.SaveLog(286, BankOp.BankOperation_ID, BankOp.BankOperation_FishID == null ? 0 : BankOp.BankOperation_FishID.Value, null, null, null, null);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");

            }
        }

        /// <summary>
        /// Follows the bank edit chain one link per call. It finds the row whose
        /// BankOperation_EditID equals the given ID, adds it to lstAllEditDocument, and recurses
        /// with that row's own ID. The chain ends at the first ID that no row points to.
        /// </summary>
        private void GetAllEditBank(int BankID)
        {
            try
            {
                // If several rows point to the same ID, FirstOrDefault follows only one of them,
                // so only one branch of the chain is collected.
                var BankOp = ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Where(w => w.BankOperation_EditID == BankID).FirstOrDefault();
                if (BankOp != null)
                {
                    lstAllEditDocument.Add(BankOp);
                    GetAllEditBank(BankOp.BankOperation_ID);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");

            }
        }
        #endregion LoadBankOperation

        #region LoadFactor
        /// <summary>
        /// Successor Factor rows for LoadFactor, filled by GetAllEditFactor in the same way that
        /// lstAllEditDocument is filled for bank operations.
        /// </summary>
        private List<Factor> lstALlFactor = new List<Factor>();
        /// <summary>
        /// تابع بازگذاری فاکتور ویرایش شده
        /// </summary>
        /// <param name="FactorID">فاکتور</param>
        private void LoadFactor(int FactorID)
        {
            try
            {
                // Builds the Factor version list the same way as the bank loader: the requested
                // row first, then its successors in ascending Factor_ID order.
                List<Factor> lstFact = new List<Factor>();
                var Factor = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ID == FactorID).FirstOrDefault();

                lstFact.Add(Factor);

                // The chain runs through Factor_EditID, starting from the requested Factor_ID.
                GetAllEditFactor(FactorID);
                if (lstALlFactor.Count > 0)
                {
                    // Sorting by Factor_ID puts the edits in ID order before the step comparisons
                    // are built.
                    var lstAllAfterWorks = lstALlFactor.OrderBy(o => o.Factor_ID).ToList<Factor>();
                    lstFact.AddRange(lstAllAfterWorks);
                }


                // A factor with no successor gets a header saying it has been deleted and is shown
                // alone.
                if (lstFact.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    txbHeader.Text = "این فاکتور حذف شده است";
                    // A null Factor_ReferID or Factor_FactorNum is passed to ucEditFactor as 0,
                    // because its constructor takes non-null values.
                    ucEditFactor ucOriginalFactor = new ucEditFactor(lstFact[0].Factor_ID, (lstFact[0].Factor_ReferID == null) ? 0 : lstFact[0].Factor_ReferID.Value, (lstFact[0].Factor_FactorNum == null) ? 0 : lstFact[0].Factor_FactorNum.Value, true, false, false, false);
                    dkpShowEdit.Children.Add(ucOriginalFactor);

                }
                else if (lstFact.Count == 2)
                {
                    // Convert.ToDecimal turns a null Factor_FactorNum into 0, and "#.##" formats 0
                    // as an empty string, so the header then shows no number.
                    txbHeader.Text = "تاریخچه اصلاحات فاکتور شماره " + Convert.ToDecimal(Factor.Factor_FactorNum).ToString("#.##");
                    dkpShowEdit.Children.Clear();
                    ucEditFactor ucOriginalFactor = new ucEditFactor(lstFact[0].Factor_ID, (lstFact[0].Factor_ReferID == null) ? 0 : lstFact[0].Factor_ReferID.Value, (lstFact[0].Factor_FactorNum == null) ? 0 : lstFact[0].Factor_FactorNum.Value, true, false, false, false);
                    ucEditFactor ucEditFactor = new ucEditFactor(lstFact[1].Factor_ID, (lstFact[1].Factor_ReferID == null) ? 0 : lstFact[1].Factor_ReferID.Value, (lstFact[1].Factor_FactorNum == null) ? 0 : lstFact[1].Factor_FactorNum.Value, true, false, false, false);

                    // Two versions: a single side-by-side comparison of the original and the one
                    // edit.
                    fld_FactorReport.ucShowEditReport ucShowEditFactor = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                    dkpShowEdit.Children.Add(ucShowEditFactor);


                }
                else if (lstFact.Count > 2)
                {
                    // Adds the number of edit steps to the header. For example, one original and
                    // two successors give Count 3, so the header reports two steps.
                    txbHeader.Text = "تاریخچه اصلاحات فاکتور شماره " + Convert.ToDecimal(Factor.Factor_FactorNum).ToString("#.##") + " : این فاکتور طی " + (lstFact.Count - 1) + " مرحله ویرایش شده است";
                    dkpShowEdit.Children.Clear();
                    // With more than two versions the last ucEditFactor argument is true, while
                    // the one- and two-version branches pass false.
                    ucEditFactor ucOriginalFactor = new ucEditFactor(lstFact[0].Factor_ID, (lstFact[0].Factor_ReferID == null) ? 0 : lstFact[0].Factor_ReferID.Value, (lstFact[0].Factor_FactorNum == null) ? 0 : lstFact[0].Factor_FactorNum.Value, true, false, false, true);
                    // The main comparison uses the newest version in the sorted list, at index
                    // Count - 1.
                    ucEditFactor ucEditFactor = new ucEditFactor(lstFact[lstFact.Count - 1].Factor_ID, (lstFact[lstFact.Count - 1].Factor_ReferID == null) ? 0 : lstFact[lstFact.Count - 1].Factor_ReferID.Value, (lstFact[lstFact.Count - 1].Factor_FactorNum == null) ? 0 : lstFact[lstFact.Count - 1].Factor_FactorNum.Value, true, false, false, true);

                    fld_FactorReport.ucShowEditReport ucShowEditFactor = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                    dkpShowEdit.Children.Add(ucShowEditFactor);

                    lsbAllEdit.Items.Clear();
                    // Builds one expander per step, each comparing neighbouring versions from
                    // index 1 up to Count - 1.
                    for (int i = 1; i < lstFact.Count; i++)
                    {
                        Expander exp = new Expander() { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };

                        DockPanel dk = new DockPanel();

                        ucEditFactor ucOriginalFactor1 = new ucEditFactor(lstFact[i - 1].Factor_ID, (lstFact[i - 1].Factor_ReferID == null) ? 0 : lstFact[i - 1].Factor_ReferID.Value, (lstFact[i - 1].Factor_FactorNum == null) ? 0 : lstFact[i - 1].Factor_FactorNum.Value, true, false, false, true);
                        ucEditFactor ucEditFactor1 = new ucEditFactor(lstFact[i].Factor_ID, (lstFact[i].Factor_ReferID == null) ? 0 : lstFact[i].Factor_ReferID.Value, (lstFact[i].Factor_FactorNum == null) ? 0 : lstFact[i].Factor_FactorNum.Value, true, false, false, true);

                        fld_FactorReport.ucShowEditReport ucShowEditFactor1 = new fld_FactorReport.ucShowEditReport(ucOriginalFactor1, ucEditFactor1);
                        dk.Children.Add(ucShowEditFactor1);
                        exp.Content = dk;
                        lsbAllEdit.Items.Add(exp);
                    }

                }
                var Set = new ClassSettings();
                // Writes the log for the requested factor, with a null Factor_FactorNum logged as
                // 0.
                Set.SaveLog(284, Factor.Factor_ID, Factor.Factor_FactorNum == null ? 0 : Factor.Factor_FactorNum.Value, null, null, null, null);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");

            }
        }

        /// <summary>
        /// Walks the Factor edit chain through Factor_EditID, adding each successor to lstALlFactor
        /// and recursing on its Factor_ID until no row points back.
        /// </summary>
        private void GetAllEditFactor(int idFactor)
        {
            try
            {
                var factorEdit = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_EditID == idFactor).FirstOrDefault();
                if (factorEdit != null)
                {
                    lstALlFactor.Add(factorEdit);
                    GetAllEditFactor(factorEdit.Factor_ID);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");

            }
        }
        #endregion LoadFactor

        #region LoadDocument
        /// <summary>
        /// Successor AccountingDocument rows for LoadDocument, filled by GetAllEditDocument.
        /// </summary>
        private List<AccountingDocument> lstAllDocument = new List<AccountingDocument>();
        /// <summary>
        /// تابع بارگذاری سند ویرایش شده
        /// </summary>
        /// <param name="DocumentID">سند</param>
        private void LoadDocument(int DocumentID)
        {
            try
            {
                // Same version-list pattern as the other loaders, for AccountingDocument rows.
                List<AccountingDocument> lstDocu = new List<AccountingDocument>();
                var Document = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_ID == DocumentID).FirstOrDefault();

                lstDocu.Add(Document);

                // For documents the chain runs through AccountingDocument_RecycleID, not through
                // an edit ID.
                GetAllEditDocument(DocumentID);
                if (lstAllDocument.Count > 0)
                {
                    // Successors are put in ascending AccountingDocument_ID order after the
                    // requested document.
                    var lstAllAfterWorks = lstAllDocument.OrderBy(o => o.AccountingDocument_ID).ToList<AccountingDocument>();
                    lstDocu.AddRange(lstAllAfterWorks);
                }


                // No successor: the header says the document has been deleted, and the single
                // version is shown with a null IDCode passed as 0.
                if (lstDocu.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    txbHeader.Text = "این سند حذف شده است";
                    ucEditAccountingDocument ucOriginalFactor = new ucEditAccountingDocument(lstDocu[0].AccountingDocument_ID, lstDocu[0].AccountingDocument_IDCode == null ? 0 : lstDocu[0].AccountingDocument_IDCode.Value, false, false, false);
                    dkpShowEdit.Children.Add(ucOriginalFactor);

                }
                else if (lstDocu.Count == 2)
                {
                    // The header shows AccountingDocument_Number, formatted with "#.##". A null
                    // number gives an empty string.
                    txbHeader.Text = "تاریخچه اصلاحات سند شماره " + Convert.ToDecimal(Document.AccountingDocument_Number).ToString("#.##");
                    dkpShowEdit.Children.Clear();
                    ucEditAccountingDocument ucOriginalDocument = new ucEditAccountingDocument(lstDocu[0].AccountingDocument_ID, lstDocu[0].AccountingDocument_IDCode == null ? 0 : lstDocu[0].AccountingDocument_IDCode.Value, false, false, false);
                    ucEditAccountingDocument ucEditDocument = new ucEditAccountingDocument(lstDocu[1].AccountingDocument_ID, lstDocu[1].AccountingDocument_IDCode == null ? 0 : lstDocu[1].AccountingDocument_IDCode.Value, false, false, false);

                    // Two versions: one comparison of the original and its edit.
                    fld_FactorReport.ucShowEditReport ucShowEditDocument = new fld_FactorReport.ucShowEditReport(ucOriginalDocument, ucEditDocument);
                    dkpShowEdit.Children.Add(ucShowEditDocument);


                }
                else if (lstDocu.Count > 2)
                {
                    // For more than two versions the header also reports Count - 1 edit steps. The
                    // main view compares the first and last documents.
                    txbHeader.Text = "تاریخچه اصلاحات سند شماره " + Convert.ToDecimal(Document.AccountingDocument_Number).ToString("#.##") + " : این سند طی " + (lstDocu.Count - 1) + " مرحله ویرایش شده است";
                    dkpShowEdit.Children.Clear();
                    ucEditAccountingDocument ucOriginalFactor = new ucEditAccountingDocument(lstDocu[0].AccountingDocument_ID, lstDocu[0].AccountingDocument_IDCode == null ? 0 : lstDocu[0].AccountingDocument_IDCode.Value, false, false, false);
                    ucEditAccountingDocument ucEditFactor = new ucEditAccountingDocument(lstDocu[lstDocu.Count - 1].AccountingDocument_ID, lstDocu[lstDocu.Count - 1].AccountingDocument_IDCode == null ? 0 : lstDocu[lstDocu.Count - 1].AccountingDocument_IDCode.Value, false, false, false);

                    fld_FactorReport.ucShowEditReport ucShowEditFactor = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                    dkpShowEdit.Children.Add(ucShowEditFactor);

                    lsbAllEdit.Items.Clear();
                    // Per-step comparisons: expander i shows document i-1 next to document i.
                    for (int i = 1; i < lstDocu.Count; i++)
                    {
                        Expander exp = new Expander() { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };

                        DockPanel dk = new DockPanel();

                        ucEditAccountingDocument ucOriginalFactor1 = new ucEditAccountingDocument(lstDocu[i - 1].AccountingDocument_ID, lstDocu[i - 1].AccountingDocument_IDCode == null ? 0 : lstDocu[i - 1].AccountingDocument_IDCode.Value, false, false, false);
                        ucEditAccountingDocument ucEditFactor1 = new ucEditAccountingDocument(lstDocu[i].AccountingDocument_ID, lstDocu[i].AccountingDocument_IDCode == null ? 0 : lstDocu[i].AccountingDocument_IDCode.Value, false, false, false);

                        fld_FactorReport.ucShowEditReport ucShowEditFactor1 = new fld_FactorReport.ucShowEditReport(ucOriginalFactor1, ucEditFactor1);
                        dk.Children.Add(ucShowEditFactor1);
                        exp.Content = dk;
                        lsbAllEdit.Items.Add(exp);
                    }

                }
                var Set = new ClassSettings();
                // The log entry for documents takes AccountingDocument_IDCode, not
                // AccountingDocument_Number, with null logged as 0.
                Set.SaveLog(287, Document.AccountingDocument_ID, Document.AccountingDocument_IDCode == null ? 0 : Document.AccountingDocument_IDCode.Value, null, null, null, null);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");

            }
        }

        /// <summary>
        /// Walks the document chain by finding the row whose AccountingDocument_RecycleID equals
        /// the current ID, then recursing on that row's ID.
        /// </summary>
        private void GetAllEditDocument(int DocumentID)
        {
            try
            {
                // Only the first matching row is followed at each link.
                var factorEdit = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_RecycleID == DocumentID).FirstOrDefault();
                if (factorEdit != null)
                {
                    lstAllDocument.Add(factorEdit);
                    GetAllEditDocument(factorEdit.AccountingDocument_ID);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");

            }
        }
        #endregion LoadDocument

        #region LoadEditRecivePay
        /// <summary>
        /// Successor RecivePayment rows for LoadEditRecivePay, filled by GetAllRecivePay.
        /// </summary>
        private List<RecivePayment> lstEdittRecivePay = new List<RecivePayment>();
        /// <summary>
        /// تابع بارگذاری اسناد پرداخت یا دریافت ویرایش شده
        /// </summary>
        /// <param name="RecivePay">پرداخت یا دریافت</param>
        private void LoadEditRecivePay(int RecivePay)
        {
            try
            {
                // Builds the RecivePayment version list: the requested row first, then its
                // successors by ascending RecivePayment_ID.
                List<RecivePayment> lstFact = new List<RecivePayment>();
                var Factor = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_ID == RecivePay).FirstOrDefault();

                lstFact.Add(Factor);

                // The chain runs through RecivePayment_EditID.
                GetAllRecivePay(RecivePay);
                if (lstEdittRecivePay.Count > 0)
                {
                    var lstAllAfterWorks = lstEdittRecivePay.OrderBy(o => o.RecivePayment_ID).ToList<RecivePayment>();
                    lstFact.AddRange(lstAllAfterWorks);
                }


                // A receipt or payment with no successor gets a header saying it has been deleted,
                // showing the FishID through "#.##".
                if (lstFact.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    // RecivePayment_ReferID 3 selects the receipt wording, and any other value
                    // selects the payment wording.
                    txbHeader.Text = "سند " + (Factor.RecivePayment_ReferID == 3 ? "دریافت شماره " : "پرداخت شماره ") + Convert.ToDecimal(Factor.RecivePayment_FishID).ToString("#.##") + " حذف شده است";

                    // The view type comes from the requested row's ReferID and is used for every
                    // version in the chain. Receipts use ucEditRecive and everything else uses
                    // ucEditPay.
                    if (Factor.RecivePayment_ReferID == 3)
                        {
                            // Each ucEditRecive is given its own new ucReceive instance.
                            ucEditRecive ucEditReceive = new ucEditRecive(Factor.RecivePayment_ID, Factor.RecivePayment_FishID == null ? 0 : Factor.RecivePayment_FishID.Value, new ucReceive(), true, false);
                            dkpShowEdit.Children.Add(ucEditReceive);
                        }
                        else
                        {
                            ucEditPay ucEditPay = new ucEditPay(Factor.RecivePayment_ID, Factor.RecivePayment_FishID == null ? 0 : Factor.RecivePayment_FishID.Value, true, false, false);
                            dkpShowEdit.Children.Add(ucEditPay);
                        }

                    }
                    else if (lstFact.Count == 2)
                    {
                        // Two versions: the header names the receipt or payment and its number,
                        // and a single comparison is added.
                        txbHeader.Text = "تاریخچه اصلاحات سند " + (Factor.RecivePayment_ReferID == 3 ? "دریافت شماره " : "پرداخت شماره ") + Convert.ToDecimal(Factor.RecivePayment_FishID).ToString("#.##");
                        dkpShowEdit.Children.Clear();
                        if (Factor.RecivePayment_ReferID == 3)
                        {
                            ucEditRecive ucOriginalFactor = new ucEditRecive(lstFact[0].RecivePayment_ID, lstFact[0].RecivePayment_FishID == null ? 0 : lstFact[0].RecivePayment_FishID.Value, new ucReceive(), true, false);
                            ucEditRecive ucEditFactor = new ucEditRecive(lstFact[1].RecivePayment_ID, lstFact[1].RecivePayment_FishID == null ? 0 : lstFact[1].RecivePayment_FishID.Value, new ucReceive(), true, false);

                            fld_FactorReport.ucShowEditReport ucShowEditReceive = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                            dkpShowEdit.Children.Add(ucShowEditReceive);
                        }
                        else
                        {
                            ucEditPay ucOriginalFactor = new ucEditPay(lstFact[0].RecivePayment_ID, lstFact[0].RecivePayment_FishID == null ? 0 : lstFact[0].RecivePayment_FishID.Value, true, false, false);
                            ucEditPay ucEditFactor = new ucEditPay(lstFact[1].RecivePayment_ID, lstFact[1].RecivePayment_FishID == null ? 0 : lstFact[1].RecivePayment_FishID.Value, true, false, false);

                            fld_FactorReport.ucShowEditReport ucShowEditPay = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                            dkpShowEdit.Children.Add(ucShowEditPay);
                        }


                    }
                    else if (lstFact.Count > 2)
                    {
                        // For more than two versions the header adds the edit count, which is
                        // Count - 1.
                        txbHeader.Text = "تاریخچه اصلاحات سند " + (Factor.RecivePayment_ReferID == 3 ? "دریافت شماره " : "پرداخت شماره ") + Convert.ToDecimal(Factor.RecivePayment_FishID).ToString("#.##") + " : این سند " + (lstFact.Count - 1) + " مرتبه ویرایش شده است ";
                        dkpShowEdit.Children.Clear();
                        if (Factor.RecivePayment_ReferID == 3)
                        {
                            ucEditRecive ucOriginalFactor = new ucEditRecive(lstFact[0].RecivePayment_ID, lstFact[0].RecivePayment_FishID == null ? 0 : lstFact[0].RecivePayment_FishID.Value, new ucReceive(), true, false);
                            // The main receipt comparison uses the first and last versions in ID
                            // order.
                            ucEditRecive ucEditFactor = new ucEditRecive(lstFact[lstFact.Count - 1].RecivePayment_ID, lstFact[lstFact.Count - 1].RecivePayment_FishID == null ? 0 : lstFact[lstFact.Count - 1].RecivePayment_FishID.Value, new ucReceive(), true, false);

                            fld_FactorReport.ucShowEditReport ucShowEditReceive = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                            dkpShowEdit.Children.Add(ucShowEditReceive);

                            lsbAllEdit.Items.Clear();
                            // One expander per receipt edit step, comparing version i-1 with
                            // version i.
                            for (int i = 1; i < lstFact.Count; i++)
                            {
                                Expander exp = new Expander() { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };

                                DockPanel dk = new DockPanel();

                                ucEditRecive ucOriginalFactor1 = new ucEditRecive(lstFact[i - 1].RecivePayment_ID, lstFact[i - 1].RecivePayment_FishID == null ? 0 : lstFact[i - 1].RecivePayment_FishID.Value, new ucReceive(), true, false);
                                ucEditRecive ucEditFactor1 = new ucEditRecive(lstFact[i].RecivePayment_ID, lstFact[i].RecivePayment_FishID == null ? 0 : lstFact[i].RecivePayment_FishID.Value, new ucReceive(), true, false);

                                fld_FactorReport.ucShowEditReport ucShowEditRecive = new fld_FactorReport.ucShowEditReport(ucOriginalFactor1, ucEditFactor1);
                                dk.Children.Add(ucShowEditRecive);
                                exp.Content = dk;
                                lsbAllEdit.Items.Add(exp);
                            }
                        }
                        else
                        {
                            ucEditPay ucOriginalFactor = new ucEditPay(lstFact[0].RecivePayment_ID, lstFact[0].RecivePayment_FishID == null ? 0 : lstFact[0].RecivePayment_FishID.Value, true, false, false);
                            // The main payment comparison also uses the first and last versions.
                            ucEditPay ucEditFactor = new ucEditPay(lstFact[lstFact.Count - 1].RecivePayment_ID, lstFact[lstFact.Count - 1].RecivePayment_FishID == null ? 0 : lstFact[lstFact.Count - 1].RecivePayment_FishID.Value, true, false, false);

                            fld_FactorReport.ucShowEditReport ucShowEditPay = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                            dkpShowEdit.Children.Add(ucShowEditPay);
                            lsbAllEdit.Items.Clear();
                            // One expander per payment edit step, built the same way as for
                            // receipts but with ucEditPay views.
                            for (int i = 1; i < lstFact.Count; i++)
                            {
                                Expander exp = new Expander() { Header = "مرحله " + i, MaxHeight = 500 };

                                DockPanel dk = new DockPanel();

                                ucEditPay ucOriginalFactor1 = new ucEditPay(lstFact[i - 1].RecivePayment_ID, lstFact[i - 1].RecivePayment_FishID == null ? 0 : lstFact[i - 1].RecivePayment_FishID.Value, true, false, false);
                                ucEditPay ucEditFactor1 = new ucEditPay(lstFact[i].RecivePayment_ID, lstFact[i].RecivePayment_FishID == null ? 0 : lstFact[i].RecivePayment_FishID.Value, true, false, false);

                                fld_FactorReport.ucShowEditReport ucShowEditPay1 = new fld_FactorReport.ucShowEditReport(ucOriginalFactor1, ucEditFactor1);
                                dk.Children.Add(ucShowEditPay1);
                                exp.Content = dk;
                                lsbAllEdit.Items.Add(exp);
                            }
                        }
                    }
                    var Set = new ClassSettings();
                    // Logs the requested receipt or payment, with a null FishID logged as 0.
                    Set.SaveLog(285, Factor.RecivePayment_ID, Factor.RecivePayment_FishID == null ? 0 : Factor.RecivePayment_FishID.Value, null, null, null, null);
                }
                catch (Exception exp)
                {
                    SharedDLL.ClassExceptions.exeption(exp, "");

                }
            }

            /// <summary>
            /// Follows RecivePayment_EditID links one row at a time, adding each successor to
            /// lstEdittRecivePay until no row points to the current ID.
            /// </summary>
            private void GetAllRecivePay(int idrecive)
            {
                try
                {
                    var factorEdit = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_EditID == idrecive).FirstOrDefault();
                    if (factorEdit != null)
                    {
                        lstEdittRecivePay.Add(factorEdit);
                        GetAllRecivePay(factorEdit.RecivePayment_ID);
                    }
                }
                catch (Exception exp)
                {
                    SharedDLL.ClassExceptions.exeption(exp, "");

                }
            }
        #endregion LoadEditRecivePay

        #region LoadEditStorage
            /// <summary>
            /// Successor Factor rows for warehouse slips, kept apart from lstALlFactor so the
            /// storage loader has its own list. It is filled by GetAllEditStorage.
            /// </summary>
            private List<Factor> lstEditFactor = new List<Factor>();
            /// <summary>
            /// تابع بازگذاری برگه های انبار ویرایش شده
            /// </summary>
            /// <param name="FactorID">برگه انبار</param>
            private void LoadEditStorage(int FactorID)
            {
                try
                {
                    // Same version-list pattern, read from the Factors table, for warehouse slips.
                    List<Factor> lstFact = new List<Factor>();
                    var Factor = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ID == FactorID).FirstOrDefault();

                    lstFact.Add(Factor);

                    // The chain runs through Factor_EditID, like the factor loader does.
                    GetAllEditStorage(FactorID);
                    if (lstEditFactor.Count > 0)
                    {
                        var lstAllAfterWorks = lstEditFactor.OrderBy(o => o.Factor_ID).ToList<Factor>();
                        lstFact.AddRange(lstAllAfterWorks);
                    }


                    if (lstFact.Count == 1)
                    {
                        dkpShowEdit.Children.Clear();
                        // No successor: the header says the slip has been deleted, and the single
                        // version is shown.
                        txbHeader.Text = "این برگه حذف شده است";
                        // Factor_ReferID 38 is the relocation type, which ucEditRelocationProduct
                        // shows. All other types use ucEditEnterExitProduct with the ReferID
                        // passed through.
                        if (Factor.Factor_ReferID != 38)
                        {
                            ucEditEnterExitProduct ucOriginalFactor = new ucEditEnterExitProduct(lstFact[0].Factor_ID, (lstFact[0].Factor_ReferID == null) ? 0 : lstFact[0].Factor_ReferID.Value, (lstFact[0].Factor_FactorNum == null) ? 0 : lstFact[0].Factor_FactorNum.Value, false);
                            dkpShowEdit.Children.Add(ucOriginalFactor);
                        }
                        else
                        {
                            ucEditRelocationProduct ucOriginalFactor = new ucEditRelocationProduct(lstFact[0].Factor_ID, (lstFact[0].Factor_FactorNum == null) ? 0 : lstFact[0].Factor_FactorNum.Value, false);
                            dkpShowEdit.Children.Add(ucOriginalFactor);
                        }
                    }
                    else if (lstFact.Count == 2)
                    {

                        // The header label comes from Factor_ReferID: 34 entry slip, 35 exit slip,
                        // 36 return from entry, 37 return from exit, 38 product relocation, and
                        // any other value an error label. The slip number is formatted with
                        // "#.##".
                        txbHeader.Text = "تاریخچه اصلاحات " + (Factor.Factor_ReferID == 34 ? "برگه ورود" : Factor.Factor_ReferID == 35 ? "برگه خروج" : Factor.Factor_ReferID == 36 ? "برگشت از ورود" : Factor.Factor_ReferID == 37 ? "برگشت از خروج" : Factor.Factor_ReferID == 38 ? "جابجایی کالا" : "خطا") + " شماره " + Convert.ToDecimal(Factor.Factor_FactorNum).ToString("#.##");
                        dkpShowEdit.Children.Clear();
                        // As in the one-version case, ReferID 38 picks the relocation views and
                        // every other value picks the enter/exit views.
                        if (Factor.Factor_ReferID != 38)
                        {
                            ucEditEnterExitProduct ucOriginalFactor = new ucEditEnterExitProduct(lstFact[0].Factor_ID, (lstFact[0].Factor_ReferID == null) ? 0 : lstFact[0].Factor_ReferID.Value, (lstFact[0].Factor_FactorNum == null) ? 0 : lstFact[0].Factor_FactorNum.Value, false);
                            ucEditEnterExitProduct ucEditFactor = new ucEditEnterExitProduct(lstFact[1].Factor_ID, (lstFact[1].Factor_ReferID == null) ? 0 : lstFact[1].Factor_ReferID.Value, (lstFact[1].Factor_FactorNum == null) ? 0 : lstFact[1].Factor_FactorNum.Value, false);

                            fld_FactorReport.ucShowEditReport ucShowEditFactor = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                            dkpShowEdit.Children.Add(ucShowEditFactor);
                        }
                        else
                        {
                            ucEditRelocationProduct ucOriginalFactor = new ucEditRelocationProduct(lstFact[0].Factor_ID, (lstFact[0].Factor_FactorNum == null) ? 0 : lstFact[0].Factor_FactorNum.Value, false);
                            ucEditRelocationProduct ucEditFactor = new ucEditRelocationProduct(lstFact[1].Factor_ID, (lstFact[1].Factor_FactorNum == null) ? 0 : lstFact[1].Factor_FactorNum.Value, false);

                            fld_FactorReport.ucShowEditReport ucShowEditFactor = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                            dkpShowEdit.Children.Add(ucShowEditFactor);
                        }


                    }
                    else if (lstFact.Count > 2)
                    {
                        // Same type label as above, plus the number of edit steps, Count - 1.
                        txbHeader.Text = "تاریخچه اصلاحات " + (Factor.Factor_ReferID == 34 ? "برگه ورود" : Factor.Factor_ReferID == 35 ? "برگه خروج" : Factor.Factor_ReferID == 36 ? "برگشت از ورود" : Factor.Factor_ReferID == 37 ? "برگشت از خروج" : Factor.Factor_ReferID == 38 ? "جابجایی کالا" : "خطا") + " شماره " + Convert.ToDecimal(Factor.Factor_FactorNum).ToString("#.##") + " : این برگه " + (lstFact.Count - 1) + " مرتبه ویرایش شده است ";
                        dkpShowEdit.Children.Clear();
                        if (Factor.Factor_ReferID != 38)
                        {
                            ucEditEnterExitProduct ucOriginalFactor = new ucEditEnterExitProduct(lstFact[0].Factor_ID, (lstFact[0].Factor_ReferID == null) ? 0 : lstFact[0].Factor_ReferID.Value, (lstFact[0].Factor_FactorNum == null) ? 0 : lstFact[0].Factor_FactorNum.Value, false);
                            // The main enter/exit comparison uses the first and the newest slip.
                            ucEditEnterExitProduct ucEditFactor = new ucEditEnterExitProduct(lstFact[lstFact.Count - 1].Factor_ID, (lstFact[lstFact.Count - 1].Factor_ReferID == null) ? 0 : lstFact[lstFact.Count - 1].Factor_ReferID.Value, (lstFact[lstFact.Count - 1].Factor_FactorNum == null) ? 0 : lstFact[lstFact.Count - 1].Factor_FactorNum.Value, false);

                            fld_FactorReport.ucShowEditReport ucShowEditFactor = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                            dkpShowEdit.Children.Add(ucShowEditFactor);

                            lsbAllEdit.Items.Clear();
                            // Enter/exit step comparisons, one expander per neighbouring pair.
                            for (int i = 1; i < lstFact.Count; i++)
                            {
                                Expander exp = new Expander() { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };

                                DockPanel dk = new DockPanel();

                                ucEditEnterExitProduct ucOriginalFactor1 = new ucEditEnterExitProduct(lstFact[i - 1].Factor_ID, (lstFact[i - 1].Factor_ReferID == null) ? 0 : lstFact[i - 1].Factor_ReferID.Value, (lstFact[i - 1].Factor_FactorNum == null) ? 0 : lstFact[i - 1].Factor_FactorNum.Value, false);
                                ucEditEnterExitProduct ucEditFactor1 = new ucEditEnterExitProduct(lstFact[i].Factor_ID, (lstFact[i].Factor_ReferID == null) ? 0 : lstFact[i].Factor_ReferID.Value, (lstFact[i].Factor_FactorNum == null) ? 0 : lstFact[i].Factor_FactorNum.Value, false);

                                fld_FactorReport.ucShowEditReport ucShowEditFactor1 = new fld_FactorReport.ucShowEditReport(ucOriginalFactor1, ucEditFactor1);
                                dk.Children.Add(ucShowEditFactor1);
                                exp.Content = dk;
                                lsbAllEdit.Items.Add(exp);
                            }
                        }
                        else
                        {
                            ucEditRelocationProduct ucOriginalFactor = new ucEditRelocationProduct(lstFact[0].Factor_ID, (lstFact[0].Factor_FactorNum == null) ? 0 : lstFact[0].Factor_FactorNum.Value, false);
                            // The main relocation comparison also uses the first and newest
                            // versions.
                            ucEditRelocationProduct ucEditFactor = new ucEditRelocationProduct(lstFact[lstFact.Count - 1].Factor_ID, (lstFact[lstFact.Count - 1].Factor_FactorNum == null) ? 0 : lstFact[lstFact.Count - 1].Factor_FactorNum.Value, false);

                            fld_FactorReport.ucShowEditReport ucShowEditFactor = new fld_FactorReport.ucShowEditReport(ucOriginalFactor, ucEditFactor);
                            dkpShowEdit.Children.Add(ucShowEditFactor);
                            lsbAllEdit.Items.Clear();
                            // Relocation step comparisons, one expander per neighbouring pair.
                            for (int i = 1; i < lstFact.Count; i++)
                            {
                                Expander exp = new Expander() { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };

                                DockPanel dk = new DockPanel();

                                ucEditRelocationProduct ucOriginalFactor1 = new ucEditRelocationProduct(lstFact[i - 1].Factor_ID, (lstFact[i - 1].Factor_FactorNum == null) ? 0 : lstFact[i - 1].Factor_FactorNum.Value, false);
                                ucEditRelocationProduct ucEditFactor1 = new ucEditRelocationProduct(lstFact[i].Factor_ID, (lstFact[i].Factor_FactorNum == null) ? 0 : lstFact[i].Factor_FactorNum.Value, false);

                                fld_FactorReport.ucShowEditReport ucShowEditFactor1 = new fld_FactorReport.ucShowEditReport(ucOriginalFactor1, ucEditFactor1);
                                dk.Children.Add(ucShowEditFactor1);
                                exp.Content = dk;
                                lsbAllEdit.Items.Add(exp);
                            }
                        }

                    }
                    var Set = new ClassSettings();
                    // Logs the requested slip, with a null Factor_FactorNum logged as 0.
                    Set.SaveLog(288, Factor.Factor_ID, Factor.Factor_FactorNum == null ? 0 : Factor.Factor_FactorNum.Value, null, null, null, null);
                }
                catch (Exception exp)
                {
                    SharedDLL.ClassExceptions.exeption(exp, "");

                }
            }

            /// <summary>
            /// Follows Factor_EditID links for warehouse slips, adding each successor to
            /// lstEditFactor and recursing on its Factor_ID until no row points to the current ID.
            /// </summary>
            private void GetAllEditStorage(int idfactor)
            {
                try
                {
                    // Only the first row pointing to the current ID is followed at each link.
                    var factorEdit = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_EditID == idfactor).FirstOrDefault();
                    if (factorEdit != null)
                    {
                        lstEditFactor.Add(factorEdit);
                        GetAllEditStorage(factorEdit.Factor_ID);
                    }
                }
                catch (Exception exp)
                {
                    SharedDLL.ClassExceptions.exeption(exp, "");

                }
            }
        #endregion LoadEditStorage

        #endregion project
    }
}
